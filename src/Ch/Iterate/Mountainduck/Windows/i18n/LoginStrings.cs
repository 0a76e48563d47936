using System;

namespace ch.iterate.mountainduck.windows.i18n {
    /// <summary>
    /// Strings in the "Login" table. "Anonymous Login" also exists in the "Open" table with its own
    /// translation.
    /// </summary>
    public class LoginStrings : Strings {
    	public static String AddToKeychain {
    		get {
    			return Localize("Add to Keychain");
    		}
    	} 
    
    	public static String SSHPrivateKey {
    		get {
    			return Localize("SSH Private Key:");
    		}
    	} 
    
    	public static String Cancel {
    		get {
    			return Localize("Cancel");
    		}
    	} 
    
    	public static String Login {
    		get {
    			return Localize("Login");
    		}
    	} 
    
    	public static String AnonymousLogin {
    		get {
    			return Localize("Anonymous Login");
    		}
    	} 
    
    	/// <summary>
    	/// Looks up the "Login" table and falls back to the key when there is no locale or no
    	/// entry.
    	/// </summary>
    	new public static string Localize(string localize) {
    		return Strings.locale?.localize(localize, "Login") ?? localize;
    	}
    
    /**
     * Replacing placeholders in format with args. E.g, if format contains "{0}", it will be replaced with args[0].
     *
     * @return A copy of format in which the format specification has been replaced with args
     */
    	new public static string Localize(string format, params string[] args) {
    		return String.Format(Localize(format), args);
    	}
    
    }
}
