namespace Valbetra.Uvc.Mobile.Policy
{
    /// <summary>
    /// Доступные роли пользователя AC
    /// </summary>
    public enum Roles
    {
        /// <summary>
        /// Roles increase in value up to Admin = 3. The values are plain numbers, not flags.
        /// </summary>
        None = 0x00,
        User = 0x01,
        Installer = 0x02,
        Admin = 0x03,
    }

}
