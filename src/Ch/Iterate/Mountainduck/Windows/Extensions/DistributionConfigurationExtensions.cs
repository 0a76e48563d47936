/*
 * Asks the configuration for the feature of type T under the given method and casts the result to
 * T.
 */
using ch.cyberduck.core.cdn;

namespace ch.iterate.mountainduck.windows.Extensions {
    public static class DistributionConfigurationExtensions {
    	public static T Feature<T>(this DistributionConfiguration distribution,
    		Distribution.Method method) {
    		return (T) distribution.getFeature(typeof(T), method);
    	}
    }
}
