/*
 * Builds once, at construction, a read-only list of encoding names whose first entry is the
 * localized default label, followed by the charsets from DefaultCharsetProvider in the order it
 * returns them.
 */
using ch.cyberduck.core;
using ch.iterate.mountainduck.windows.i18n;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ch.iterate.mountainduck.windows.Services
{
	public class EncodingsProvider
	{
		public ReadOnlyCollection<string> Encodings { get; }

		public EncodingsProvider()
		{
			List<string> encodings = new List<string> { LocalizableStrings.Default };
			encodings.AddRange(new DefaultCharsetProvider().availableCharsets());
			this.Encodings = encodings.AsReadOnly();
		}
	}
}
