// Stand-in for the framework's localisation: the resources here hold one language, so applying a
// culture sets the UI culture and tells each registered form, and the choice is stored.
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace DVDVideoSoft.AppFx
{
	public interface ILocalizable
	{
		void ApplyCulture(CultureInfo culture);
	}

	public class LocalizationManager
	{
		private const string CultureName = "Culture";
		private readonly List<ILocalizable> forms = new List<ILocalizable>();
		private readonly SettingsProvider provider;

		public LocalizationManager(SettingsProvider provider)
		{
			this.provider = provider;
		}

		public void Add(ILocalizable form)
		{
			forms.Add(form);
		}

		/// <summary>
		/// A null culture name applies the stored one.
		/// </summary>
		public void ApplyCultureForAll(string cultureName)
		{
			CultureInfo culture = CultureInfo.GetCultureInfo(cultureName ?? provider.Get(CultureName, "en-US"));
			Thread.CurrentThread.CurrentUICulture = culture;
			foreach (ILocalizable form in forms)
			{
				form.ApplyCulture(culture);
			}
		}

		public void WriteCurrentCulture()
		{
			provider.Set(CultureName, Thread.CurrentThread.CurrentUICulture.Name);
		}
	}
}
