/*
 * Shows a Windows app notification with a title line and a message line; any exception while
 * building or showing it is discarded, so callers never see an error.
 */
using Microsoft.Windows.AppNotifications;
using Microsoft.Windows.AppNotifications.Builder;

namespace DormeNex.Services;

public class NotificationService
{
    public void ShowToast(string title, string message)
    {
        try
        {
            var builder = new AppNotificationBuilder()
                .AddText(title)
                .AddText(message);

            var notification = builder.BuildNotification();
            AppNotificationManager.Default.Show(notification);
        }
        catch
        {
        }
    }
}
