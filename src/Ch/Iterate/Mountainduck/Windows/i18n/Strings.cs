using System;
using ch.cyberduck.core.i18n;

namespace ch.iterate.mountainduck.windows.i18n {
    /// <summary>
    /// Base of the string tables. Each table hides Localize with its own table name; this class
    /// looks keys up in the default "Localizable" table.
    /// </summary>
    public class Strings {
    	/// <summary>
    	/// Set by the host. Without a locale every key comes back unchanged.
    	/// </summary>
    	public static Locale locale { get; set; }
    
    	public static string Localize(string localize) {
    		return locale?.localize(localize, "Localizable") ?? localize;
    	}
    
    /**
     * Replacing placeholders in format with args. E.g, if format contains "{0}", it will be replaced with args[0].
     *
     * @return A copy of format in which the format specification has been replaced with args
     */
    	public static string Localize(string format, params string[] args) {
    		return String.Format(Localize(format), args);
    	}
    
    }
}
