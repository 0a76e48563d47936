/*
 * Supplies texts from the Registration table, looked up on every read, with the English key
 * returned when there is no locale or no translation.
 */
using System;

namespace ch.iterate.mountainduck.windows.i18n {
    public class RegistrationStrings : Strings {
    	public static String MissingRegistration {
    		get {
    			return Localize("Missing Registration");
    		}
    	} 
    
    	public static String NoValidRegistrationKeyFoundPleasePurchaseALicense {
    		get {
    			return Localize("No valid registration key found. Please purchase a license.");
    		}
    	} 
    
    	public static String YourTrialExpiredPleasePurchaseALicense {
    		get {
    			return Localize("Your trial expired. Please purchase a license.");
    		}
    	} 
    
    	public static String ThanksForYourPurchase {
    		get {
    			return Localize("Thanks for your purchase!");
    		}
    	} 
    
    	public static String RequestTrial {
    		get {
    			return Localize("Request Trial");
    		}
    	} 
    
    	/// <summary>
    	/// The caller fills {0}. With no translation, Localize("The application will quit in {0}
    	/// minutes.", "5") gives "The application will quit in 5 minutes."
    	/// </summary>
    	public static String TheApplicationWillQuitInP1Minutes {
    		get {
    			return Localize("The application will quit in {0} minutes.");
    		}
    	} 
    
    	/// <summary>
    	/// Needs two arguments. With only one, String.Format throws FormatException on {1}.
    	/// </summary>
    	public static String YourRegisteredLicenseKeyIsNotValidForP1P2 {
    		get {
    			return Localize("Your registered license key is not valid for {0} {1}.");
    		}
    	} 
    
    	public static String Upgrade {
    		get {
    			return Localize("Upgrade");
    		}
    	} 
    
    	/// <summary>
    	/// The formatting overload takes string[], so the caller must turn any date into text
    	/// before it fills {0}.
    	/// </summary>
    	public static String YourTrialKeyWillExpireOnP1 {
    		get {
    			return Localize("Your trial key will expire on {0}.");
    		}
    	} 
    
    	public static String Buy {
    		get {
    			return Localize("Buy");
    		}
    	} 
    
    	new public static string Localize(string localize) {
    		// Same null fallback as the other string tables, here with the "Registration" table
    		// name.
    		return Strings.locale?.localize(localize, "Registration") ?? localize;
    	}
    
    /**
     * Replacing placeholders in format with args. E.g, if format contains "{0}", it will be replaced with args[0].
     *
     * @return A copy of format in which the format specification has been replaced with args
     */
    	new public static string Localize(string format, params string[] args) {
    		// The pattern is translated first, and then its {0} and {1} slots are filled from
    		// args.
    		return String.Format(Localize(format), args);
    	}
    
    }
}
