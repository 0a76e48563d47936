/*
 * Supplies texts from the Support table, looked up on every read, with the English key returned
 * when there is no locale or no translation.
 */
using System;

namespace ch.iterate.mountainduck.windows.i18n {
    public class SupportStrings : Strings {
    	public static String PleaseContactYourWebHostingServiceProviderForAssistance {
    		get {
    			return Localize("Please contact your web hosting service provider for assistance");
    		}
    	} 
    
    	/// <summary>
    	/// Returns the pattern with {0} unfilled. To substitute the value, use Localize with args,
    	/// e.g. Localize("Please open a ticket at {0}", x).
    	/// </summary>
    	public static String PleaseOpenATicketAtP1 {
    		get {
    			return Localize("Please open a ticket at {0}");
    		}
    	} 
    
    	public static String TheConnectionAttemptWasRejectedTheServerMayBeDownOrYourNetworkMayNotBeProperlyConfigured {
    		get {
    			return Localize("The connection attempt was rejected. The server may be down, or your network may not be properly configured.");
    		}
    	} 
    
    	/// <summary>
    	/// The property name repeats the whole sentence, but only the literal matters for the
    	/// lookup and the fallback. Editing any character makes it a new key.
    	/// </summary>
    	public static String DNSIsTheNetworkServiceThatTranslatesAServerNameToItsInternetAddressThisErrorIsMostOftenCausedByHavingNoConnectionToTheInternetOrAMisconfiguredNetworkItCanAlsoBeCausedByAnUnresponsiveDNSServerOrAFirewallPreventingAccessToTheNetwork {
    		get {
    			return Localize("DNS is the network service that translates a server name to its Internet address. This error is most often caused by having no connection to the Internet or a misconfigured network. It can also be caused by an unresponsive DNS server or a firewall preventing access to the network.");
    		}
    	} 
    
    	public static String Log {
    		get {
    			return Localize("Log");
    		}
    	} 
    
    	public static String EnableDebugLog {
    		get {
    			return Localize("Enable debug log");
    		}
    	} 
    
    	public static String ReportABug {
    		get {
    			return Localize("Report a Bug");
    		}
    	} 
    
    	public static String Help {
    		get {
    			return Localize("Help");
    		}
    	} 
    
    	public static String ShowInFinder {
    		get {
    			return Localize("Show in Finder");
    		}
    	} 
    
    	new public static string Localize(string localize) {
    		// Uses "Support" as the table. A null locale or a null result returns the key
    		// unchanged.
    		return Strings.locale?.localize(localize, "Support") ?? localize;
    	}
    
    /**
     * Replacing placeholders in format with args. E.g, if format contains "{0}", it will be replaced with args[0].
     *
     * @return A copy of format in which the format specification has been replaced with args
     */
    	new public static string Localize(string format, params string[] args) {
    		// Translates first and then formats. A translated pattern that drops {0} silently
    		// loses the argument.
    		return String.Format(Localize(format), args);
    	}
    
    }
}
