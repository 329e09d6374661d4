// Stand-in for the notification plug-in's small icon enum; the scripts name none of its members.
public enum NotificationIcon{}
