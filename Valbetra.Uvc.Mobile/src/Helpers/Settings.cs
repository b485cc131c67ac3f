// Helpers/Settings.cs
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace Valbetra.Uvc.Mobile.Helpers
{
  /// <summary>
  /// This is the Settings static class that can be used in your Core solution or in any
  /// of your client applications. All settings are laid out the same exact way with getters
  /// and setters. 
  /// </summary>
  public static class Settings
  {
    /// <summary>
    /// All of GeneralSettings is stored under this one key, and reads give an empty string until
    /// something is stored.
    /// </summary>
    private const string SettingsKey = "settings_key";
    static readonly string SettingsDefault = string.Empty;

    /// <summary>
    /// Fetched from CrossSettings on every access.
    /// </summary>
    private static ISettings AppSettings
    {
      get
      {
        return CrossSettings.Current;
      }
    }

    #region Setting Constants

    public static string GeneralSettings
    {
      get
      {
        return AppSettings.GetValueOrDefault(SettingsKey, SettingsDefault);
      }
      set 
      {
        AppSettings.AddOrUpdateValue(SettingsKey, value);
      }
    }

    #endregion
  }
}
