/// <summary>
/// Notification permission states with fixed values 0, 1 and 2, undetermined to authorized.
/// </summary>
public enum OSNotificationPermission {
    NotDetermined = 0,
    Denied        = 1,
    Authorized    = 2
}
