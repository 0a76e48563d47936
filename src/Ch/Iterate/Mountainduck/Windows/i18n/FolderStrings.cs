using System;

namespace ch.iterate.mountainduck.windows.i18n {
    /// <summary>
    /// Strings in the "Folder" table. Cancel and Create repeat keys found in other tables but are
    /// translated separately here.
    /// </summary>
    public class FolderStrings : Strings {
    	public static String NewFolder {
    		get {
    			return Localize("New Folder");
    		}
    	} 
    
    	public static String EnterTheNameForTheNewFolder {
    		get {
    			return Localize("Enter the name for the new folder");
    		}
    	} 
    
    	public static String SelectTheRegionForTheNewFolder {
    		get {
    			return Localize("Select the region for the new folder");
    		}
    	} 
    
    	public static String CreateNewFolder {
    		get {
    			return Localize("Create new folder");
    		}
    	} 
    
    	public static String ChooseRegion {
    		get {
    			return Localize("Choose Region");
    		}
    	} 
    
    	public static String Cancel {
    		get {
    			return Localize("Cancel");
    		}
    	} 
    
    	public static String Create {
    		get {
    			return Localize("Create");
    		}
    	} 
    
    	/// <summary>
    	/// Looks up the "Folder" table. A missing locale or entry yields the English key unchanged.
    	/// </summary>
    	new public static string Localize(string localize) {
    		return Strings.locale?.localize(localize, "Folder") ?? localize;
    	}
    
    /**
     * Replacing placeholders in format with args. E.g, if format contains "{0}", it will be replaced with args[0].
     *
     * @return A copy of format in which the format specification has been replaced with args
     */
    	new public static string Localize(string format, params string[] args) {
    		// Localizes first, then formats. Placeholders must survive translation or the args are
    		// silently dropped.
    		return String.Format(Localize(format), args);
    	}
    
    }
}
