using System;

namespace ch.iterate.mountainduck.windows.i18n {
    /// <summary>
    /// Strings in the default "Localizable" table, looked up through Strings.Localize.
    /// </summary>
    public class LocalizableStrings : Strings {
    	public static String Default {
    		get {
    			return Localize("Default");
    		}
    	} 
    
    }
}
