/*
 * Supplies texts from the Upload table. Each property looks up its English key on every read, so
 * the result tracks the current locale, and the key itself is returned when the locale is null or
 * the lookup returns null.
 */
using System;

namespace ch.iterate.mountainduck.windows.i18n {
    public class UploadStrings : Strings {
    	/// <summary>
    	/// The entire paragraph is one key. Changing any word or punctuation mark creates a new
    	/// key, and the English text itself becomes the fallback.
    	/// </summary>
    	public static String IfYouSetAPasswordItHasToBeEnteredWhenTheLinkIsOpenedAFileCannotBeUploadedWithoutEnteringTheCorrectPasswordThePasswordIsNotSentInTheEmailPleaseInformTheRecipientAboutThePasswordInADifferentWayThePasswordMustMeetTheFollowingCriteriaAtLeast8CharactersLettersAndNumbers {
    		get {
    			return Localize("If you set a password, it has to be entered when the link is opened. A file cannot be uploaded without entering the correct password. The password is not sent in the email. Please inform the recipient about the password in a different way. The password must meet the following criteria: at least 8 characters, letters and numbers.");
    		}
    	} 
    
    	public static String YourMessage {
    		get {
    			return Localize("Your message:");
    		}
    	} 
    
    	public static String YouCanSetTheMaximumNumberAndTotalSizeOfFilesThatCanBeUploaded {
    		get {
    			return Localize("You can set the maximum number and total size of files that can be uploaded.");
    		}
    	} 
    
    	public static String SendShareViaEmail {
    		get {
    			return Localize("Send share via email");
    		}
    	} 
    
    	public static String NotifyOnUploads {
    		get {
    			return Localize("Notify on uploads");
    		}
    	} 
    
    	/// <summary>
    	/// FolderStrings has the same key "Create", but the two are resolved in different tables.
    	/// </summary>
    	public static String Create {
    		get {
    			return Localize("Create");
    		}
    	} 
    
    	public static String Advanced {
    		get {
    			return Localize("Advanced");
    		}
    	} 
    
    	public static String RepeatPassword {
    		get {
    			return Localize("Repeat password");
    		}
    	} 
    
    	public static String FilesWithTotalSizeOf {
    		get {
    			return Localize("Files with total size of:");
    		}
    	} 
    
    	/// <summary>
    	/// The semicolon rule is only wording in the text. Nothing in this class splits or checks
    	/// phone numbers.
    	/// </summary>
    	public static String IfYouWantToSendThePasswordAutomaticallyToCertainRecipientsViaSMSEnterTheirMobileNumbersHereIfNecessarySeparateSeveralMobilePhoneNumbersBySemicolonThePasswordTransmissionViaSMSOffersIncreasedSecurityAndCanPreventThePasswordFromReachingUnauthorizedHands {
    		get {
    			return Localize("If you want to send the password automatically to certain recipients via SMS, enter their mobile numbers here. If necessary, separate several mobile phone numbers by semicolon (;). The password transmission via SMS offers increased security and can prevent the password from reaching unauthorized hands.");
    		}
    	} 
    
    	public static String MaximumNumberOfFilesPermitted {
    		get {
    			return Localize("Maximum number of files permitted:");
    		}
    	} 
    
    	public static String CreateUploadShare {
    		get {
    			return Localize("Create Upload Share");
    		}
    	} 
    
    	public static String Settings {
    		get {
    			return Localize("Settings");
    		}
    	} 
    
    	/// <summary>
    	/// The parentheses are plain text to String.Format, so this key can also go through the
    	/// formatting overload unchanged.
    	/// </summary>
    	public static String EmailAddressEs {
    		get {
    			return Localize("Email address(es)");
    		}
    	} 
    
    	public static String Annotations {
    		get {
    			return Localize("Annotations:");
    		}
    	} 
    
    	public static String TheUploadShareIsSentViaEmail {
    		get {
    			return Localize("The Upload Share is sent via email.");
    		}
    	} 
    
    	public static String SendPasswordViaSMS {
    		get {
    			return Localize("Send password via SMS:");
    		}
    	} 
    
    	public static String Subject {
    		get {
    			return Localize("Subject:");
    		}
    	} 
    
    	/// <summary>
    	/// Also defined in FolderStrings, GotoStrings and LoginStrings, and each resolves it in its
    	/// own table.
    	/// </summary>
    	public static String Cancel {
    		get {
    			return Localize("Cancel");
    		}
    	} 
    
    	public static String Password {
    		get {
    			return Localize("Password");
    		}
    	} 
    
    	public static String MobilePhoneNumberS {
    		get {
    			return Localize("Mobile phone number(s)");
    		}
    	} 
    
    	public static String SendShareTo {
    		get {
    			return Localize("Send share to:");
    		}
    	} 
    
    	/// <summary>
    	/// A label only. Any date shown with it is not formatted here.
    	/// </summary>
    	public static String ExpirationDate {
    		get {
    			return Localize("Expiration date");
    		}
    	} 
    
    	public static String ActivateToReceiveAnEmailNotificationEachTimeFilesAreUploadedThroughThisUploadShare {
    		get {
    			return Localize("Activate to receive an email notification each time files are uploaded through this Upload Share");
    		}
    	} 
    
    	public static String ShowUploadedFiles {
    		get {
    			return Localize("Show uploaded files");
    		}
    	} 
    
    	public static String AfterThisDateHasExpiredNoMoreFilesCanBeUploadedWithThisLink {
    		get {
    			return Localize("After this date has expired, no more files can be uploaded with this link.");
    		}
    	} 
    
    	/// <summary>
    	/// Passes "Upload" as the table. Because of new, every property in this class binds to this
    	/// overload rather than the base one.
    	/// </summary>
    	new public static string Localize(string localize) {
    		return Strings.locale?.localize(localize, "Upload") ?? localize;
    	}
    
    /**
     * Replacing placeholders in format with args. E.g, if format contains "{0}", it will be replaced with args[0].
     *
     * @return A copy of format in which the format specification has been replaced with args
     */
    	new public static string Localize(string format, params string[] args) {
    		// Translates the pattern and then formats it. None of the keys here contain braces, so
    		// they pass through String.Format unchanged when args is empty.
    		return String.Format(Localize(format), args);
    	}
    
    }
}
