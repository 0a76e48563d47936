/*
 * WebView2 control that takes the whole size it is offered when measured, rather than the size its
 * base measure computes.
 */
using System.Windows;
using Microsoft.Web.WebView2.Wpf;

namespace Ch.Iterate.Mountainduck.Windows.Controls {
    public class XamlWebView : WebView2 {
        protected override Size MeasureOverride(Size constraint) {
           base.MeasureOverride(constraint);
           // An unbounded dimension, as inside a ScrollViewer, becomes 150, so measuring never
           // reports infinity.
           double width = !double.IsPositiveInfinity(constraint.Width) ? constraint.Width : 150;
           double height = !double.IsPositiveInfinity(constraint.Height) ? constraint.Height : 150;
           return new Size(width, height);
         }
    }
}
