using System;

namespace ch.iterate.mountainduck.windows.i18n {
    /// <summary>
    /// Strings in the "Command" table. Each literal is its own lookup key.
    /// </summary>
    public class CommandStrings : Strings {
    	public static String SendCommand {
    		get {
    			return Localize("Send Command");
    		}
    	} 
    
    	public static String EnterTheCommandToSendToTheServer {
    		get {
    			return Localize("Enter the command to send to the server:");
    		}
    	} 
    
    	public static String Close {
    		get {
    			return Localize("Close");
    		}
    	} 
    
    	public static String Send {
    		get {
    			return Localize("Send");
    		}
    	} 
    
    	/// <summary>
    	/// Looks up the "Command" table and falls back to the key when there is no locale or no
    	/// entry.
    	/// </summary>
    	new public static string Localize(string localize) {
    		return Strings.locale?.localize(localize, "Command") ?? localize;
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
