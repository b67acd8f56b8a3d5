/*
 * Maps Java classes in the com/solnetra package tree to their .NET wrapper types for the Java
 * interop runtime. RegisterPackages gives TypeManager 21 JNI package names, each paired with a
 * converter delegate, and TypeManager calls the matching converter when it needs a managed type
 * for a Java class in that package. Each converter builds its package's "java:managed" string
 * table on its first call and caches it in a static field. It then passes that table and the class
 * name to Lookup, which resolves the managed name through TypeManager.LookupTypeMapping and
 * Type.GetType. A null result at any step reaches the caller as null.
 */
using Java.Interop;

namespace Java.Interop {
	internal class __TypeRegistrations {
		/// <summary>
		/// One cached table per registered package, filled by its lookup method. Each field stays
		/// null until a class in that package is first looked up, so a package that is never asked
		/// about never builds its table.
		/// </summary>
		private static string[] package_com_solnetra_mappings;
		private static string[] package_com_solnetra_badge_mappings;
		private static string[] package_com_solnetra_exception_mappings;
		private static string[] package_com_solnetra_function_mappings;
		private static string[] package_com_solnetra_inapp_mappings;
		private static string[] package_com_solnetra_inapp_event_mappings;
		private static string[] package_com_solnetra_inapp_view_mappings;
		private static string[] package_com_solnetra_inapp_view_inline_mappings;
		private static string[] package_com_solnetra_internal_event_mappings;
		private static string[] package_com_solnetra_internal_network_mappings;
		private static string[] package_com_solnetra_internal_platform_mappings;
		private static string[] package_com_solnetra_internal_platform_prefs_migration_mappings;
		private static string[] package_com_solnetra_internal_platform_utils_mappings;
		private static string[] package_com_solnetra_internal_preference_mappings;
		private static string[] package_com_solnetra_internal_specific_mappings;
		private static string[] package_com_solnetra_internal_utils_mappings;
		private static string[] package_com_solnetra_notification_mappings;
		private static string[] package_com_solnetra_notification_event_mappings;
		private static string[] package_com_solnetra_notification_handlers_message_system_mappings;
		private static string[] package_com_solnetra_notification_handlers_message_user_mappings;
		private static string[] package_com_solnetra_tags_mappings;

		/// <summary>
		/// Only registers the delegates and does not call them, so all table fields are still null
		/// when it returns. The converters are private, so TypeManager has no path to them until
		/// this method has run.
		/// </summary>
		public static void RegisterPackages ()
		{
			// The two arrays are paired by position: the package at index i is served by the
			// converter at index i. Adding, removing or reordering an entry in one array without
			// the same change in the other sends that package's lookups to the wrong table.
			// Package names use the JNI form with '/' separators, and each entry covers only its
			// exact package. For example, "com/solnetra/inapp" and "com/solnetra/inapp/view" need
			// separate registrations.
			TypeManager.RegisterPackages (
					new string[] {
						"com/solnetra",
						"com/solnetra/badge",
						"com/solnetra/exception",
						"com/solnetra/function",
						"com/solnetra/inapp",
						"com/solnetra/inapp/event",
						"com/solnetra/inapp/view",
						"com/solnetra/inapp/view/inline",
						"com/solnetra/internal/event",
						"com/solnetra/internal/network",
						"com/solnetra/internal/platform",
						"com/solnetra/internal/platform/prefs/migration",
						"com/solnetra/internal/platform/utils",
						"com/solnetra/internal/preference",
						"com/solnetra/internal/specific",
						"com/solnetra/internal/utils",
						"com/solnetra/notification",
						"com/solnetra/notification/event",
						"com/solnetra/notification/handlers/message/system",
						"com/solnetra/notification/handlers/message/user",
						"com/solnetra/tags",
					},
					new System.Converter<string, System.Type>[]{
						new System.Converter<string, System.Type>(lookup_com_solnetra_package),
						new System.Converter<string, System.Type>(lookup_com_solnetra_badge_package),
						new System.Converter<string, System.Type>(lookup_com_solnetra_exception_package),
						new System.Converter<string, System.Type>(lookup_com_solnetra_function_package),
						new System.Converter<string, System.Type>(lookup_com_solnetra_inapp_package),
						new System.Converter<string, System.Type>(lookup_com_solnetra_inapp_event_package),
						new System.Converter<string, System.Type>(lookup_com_solnetra_inapp_view_package),
						new System.Converter<string, System.Type>(lookup_com_solnetra_inapp_view_inline_package),
						new System.Converter<string, System.Type>(lookup_com_solnetra_internal_event_package),
						new System.Converter<string, System.Type>(lookup_com_solnetra_internal_network_package),
						new System.Converter<string, System.Type>(lookup_com_solnetra_internal_platform_package),
						new System.Converter<string, System.Type>(lookup_com_solnetra_internal_platform_prefs_migration_package),
						new System.Converter<string, System.Type>(lookup_com_solnetra_internal_platform_utils_package),
						new System.Converter<string, System.Type>(lookup_com_solnetra_internal_preference_package),
						new System.Converter<string, System.Type>(lookup_com_solnetra_internal_specific_package),
						new System.Converter<string, System.Type>(lookup_com_solnetra_internal_utils_package),
						new System.Converter<string, System.Type>(lookup_com_solnetra_notification_package),
						new System.Converter<string, System.Type>(lookup_com_solnetra_notification_event_package),
						new System.Converter<string, System.Type>(lookup_com_solnetra_notification_handlers_message_system_package),
						new System.Converter<string, System.Type>(lookup_com_solnetra_notification_handlers_message_user_package),
						new System.Converter<string, System.Type>(lookup_com_solnetra_tags_package),
					}
			);
		}

		/// <summary>
		/// Shared by every per-package converter. It takes a package table and a full JNI class
		/// name and returns null in two cases. The first is when TypeManager.LookupTypeMapping
		/// yields null, meaning no entry matches. The second is when the managed name it yields
		/// cannot be resolved by Type.GetType.
		/// </summary>
		static System.Type Lookup (string[] mappings, string javaType)
		{
			// The result is the text after the colon of the matching entry. For example,
			// "com/solnetra/badge/BadgePlugin" yields "Solnetra.Badge.BadgePlugin".
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			// Type.GetType(string) with a name that has no assembly qualifier returns null when
			// the type is not found instead of throwing, so callers must handle a null return
			// either way.
			return managedType == null ? null : System.Type.GetType (managedType);
		}

		/// <summary>
		/// Converter for the top-level com/solnetra package. Classes in its subpackages are not in
		/// this table; they go through their own converters below.
		/// </summary>
		static System.Type lookup_com_solnetra_package (string klass)
		{
			// The null check makes the table build only once. Later calls reuse the cached array
			// and go straight to Lookup.
			if (package_com_solnetra_mappings == null) {
				// Each entry has the form "java/path/Class:Managed.Namespace.Type". The mapped
				// managed name does not have to mirror the Java simple name: com/solnetra/Solnetra
				// maps to Solnetra.PushNotificationsManager. Renaming that wrapper means editing
				// this string, or the Java class will no longer find its .NET type.
				package_com_solnetra_mappings = new string[]{
					"com/solnetra/BootReceiver:Solnetra.BootReceiver",
					"com/solnetra/BootReceiver$DeviceBootedEvent:Solnetra.BootReceiver/DeviceBootedEvent",
					"com/solnetra/DeepLinkActivity:Solnetra.DeepLinkActivity",
					"com/solnetra/GDPRManager:Solnetra.GDPRManager",
					"com/solnetra/HandleMessageWorker:Solnetra.HandleMessageWorker",
					"com/solnetra/NetworkReceiver:Solnetra.NetworkReceiver",
					"com/solnetra/NotificationUpdateReceiver:Solnetra.NotificationUpdateReceiver",
					"com/solnetra/Solnetra:Solnetra.PushNotificationsManager",
					"com/solnetra/SolnetraInitializer:Solnetra.SolnetraInitializer",
					"com/solnetra/SolnetraInitProvider:Solnetra.SolnetraInitProvider",
					"com/solnetra/SolnetraMessagingServiceHelper:Solnetra.SolnetraMessagingServiceHelper",
					"com/solnetra/SolnetraPlatform:Solnetra.SolnetraPlatform",
					"com/solnetra/SolnetraSharedDataProvider:Solnetra.SolnetraSharedDataProvider",
					"com/solnetra/SolnetraWorkManagerHelper:Solnetra.SolnetraWorkManagerHelper",
					"com/solnetra/SendCachedRequestWorker:Solnetra.SendCachedRequestWorker",
				};
			}
			// Example: klass "com/solnetra/Solnetra" finds its entry and Lookup passes
			// "Solnetra.PushNotificationsManager" to Type.GetType. Klass "com/solnetra/Unknown"
			// matches no entry and returns null.
			return Lookup (package_com_solnetra_mappings, klass);
		}

		/// <summary>
		/// Converter for com/solnetra/badge. Its two entries must use the full JNI class name,
		/// package prefix included, since klass arrives in that form.
		/// </summary>
		static System.Type lookup_com_solnetra_badge_package (string klass)
		{
			if (package_com_solnetra_badge_mappings == null) {
				// Built on first call only. An entry added here is found on the next lookup for
				// this package, with no change to RegisterPackages as long as the package itself
				// is already registered.
				package_com_solnetra_badge_mappings = new string[]{
					"com/solnetra/badge/BadgePlugin:Solnetra.Badge.BadgePlugin",
					"com/solnetra/badge/SolnetraBadge:Solnetra.Badge.SolnetraBadge",
				};
			}
			return Lookup (package_com_solnetra_badge_mappings, klass);
		}

		/// <summary>
		/// Converter for com/solnetra/exception. Each Java exception class maps to a managed type
		/// of the same simple name under Solnetra.Exception.
		/// </summary>
		static System.Type lookup_com_solnetra_exception_package (string klass)
		{
			if (package_com_solnetra_exception_mappings == null) {
				// Keys are exact class names. A Java exception class in this package with no entry
				// here makes Lookup return null rather than fall back to SolnetraException.
				package_com_solnetra_exception_mappings = new string[]{
					"com/solnetra/exception/GetTagsException:Solnetra.Exception.GetTagsException",
					"com/solnetra/exception/MergeUserException:Solnetra.Exception.MergeUserException",
					"com/solnetra/exception/PostEventException:Solnetra.Exception.PostEventException",
					"com/solnetra/exception/SolnetraException:Solnetra.Exception.SolnetraException",
					"com/solnetra/exception/RegisterForPushNotificationsException:Solnetra.Exception.RegisterForPushNotificationsException",
					"com/solnetra/exception/ReloadInAppsException:Solnetra.Exception.ReloadInAppsException",
					"com/solnetra/exception/SetEmailException:Solnetra.Exception.SetEmailException",
					"com/solnetra/exception/SetUserException:Solnetra.Exception.SetUserException",
					"com/solnetra/exception/SetUserIdException:Solnetra.Exception.SetUserIdException",
					"com/solnetra/exception/UnregisterForPushNotificationException:Solnetra.Exception.UnregisterForPushNotificationException",
				};
			}
			return Lookup (package_com_solnetra_exception_mappings, klass);
		}

		/// <summary>
		/// Converter for com/solnetra/function, whose table holds a single entry, Result. Any other
		/// class name in this package returns null.
		/// </summary>
		static System.Type lookup_com_solnetra_function_package (string klass)
		{
			if (package_com_solnetra_function_mappings == null) {
				package_com_solnetra_function_mappings = new string[]{
					"com/solnetra/function/Result:Solnetra.Function.Result",
				};
			}
			return Lookup (package_com_solnetra_function_mappings, klass);
		}

		/// <summary>
		/// Converter for com/solnetra/inapp. Classes under inapp/event, inapp/view and
		/// inapp/view/inline are not in this table and are served by their own converters.
		/// </summary>
		static System.Type lookup_com_solnetra_inapp_package (string klass)
		{
			if (package_com_solnetra_inapp_mappings == null) {
				package_com_solnetra_inapp_mappings = new string[]{
					"com/solnetra/inapp/InAppManager:Solnetra.InApp.InAppManager",
					"com/solnetra/inapp/InAppRetrieverWorker:Solnetra.InApp.InAppRetrieverWorker",
					"com/solnetra/inapp/SolnetraInApp:Solnetra.InApp.SolnetraInApp",
				};
			}
			return Lookup (package_com_solnetra_inapp_mappings, klass);
		}

		/// <summary>
		/// Converter for com/solnetra/inapp/event. Its one entry maps InAppsReadyEvent, so any
		/// other class name here returns null from Lookup.
		/// </summary>
		static System.Type lookup_com_solnetra_inapp_event_package (string klass)
		{
			if (package_com_solnetra_inapp_event_mappings == null) {
				package_com_solnetra_inapp_event_mappings = new string[]{
					"com/solnetra/inapp/event/InAppsReadyEvent:Solnetra.InApp.Event.InAppsReadyEvent",
				};
			}
			return Lookup (package_com_solnetra_inapp_event_mappings, klass);
		}

		/// <summary>
		/// Converter for com/solnetra/inapp/view, covering its three activity classes.
		/// InlineInAppView lives one level deeper and is not found through this table.
		/// </summary>
		static System.Type lookup_com_solnetra_inapp_view_package (string klass)
		{
			if (package_com_solnetra_inapp_view_mappings == null) {
				package_com_solnetra_inapp_view_mappings = new string[]{
					"com/solnetra/inapp/view/RemoteUrlActivity:Solnetra.InApp.View.RemoteUrlActivity",
					"com/solnetra/inapp/view/RichMediaWebActivity:Solnetra.InApp.View.RichMediaWebActivity",
					"com/solnetra/inapp/view/WebActivity:Solnetra.InApp.View.WebActivity",
				};
			}
			return Lookup (package_com_solnetra_inapp_view_mappings, klass);
		}

		/// <summary>
		/// Converter for com/solnetra/inapp/view/inline. It is registered on its own because each
		/// package entry covers only its exact package.
		/// </summary>
		static System.Type lookup_com_solnetra_inapp_view_inline_package (string klass)
		{
			if (package_com_solnetra_inapp_view_inline_mappings == null) {
				package_com_solnetra_inapp_view_inline_mappings = new string[]{
					"com/solnetra/inapp/view/inline/InlineInAppView:Solnetra.InApp.View.Inline.InlineInAppView",
				};
			}
			return Lookup (package_com_solnetra_inapp_view_inline_mappings, klass);
		}

		/// <summary>
		/// Converter for com/solnetra/internal/event. It maps the event classes together with
		/// Emitter, EventBus and Subscription to types of the same simple names under
		/// Solnetra.Internal.Event.
		/// </summary>
		static System.Type lookup_com_solnetra_internal_event_package (string klass)
		{
			if (package_com_solnetra_internal_event_mappings == null) {
				package_com_solnetra_internal_event_mappings = new string[]{
					"com/solnetra/internal/event/AppIdChangedEvent:Solnetra.Internal.Event.AppIdChangedEvent",
					"com/solnetra/internal/event/ConfigLoadedEvent:Solnetra.Internal.Event.ConfigLoadedEvent",
					"com/solnetra/internal/event/DataEvent:Solnetra.Internal.Event.DataEvent",
					"com/solnetra/internal/event/Emitter:Solnetra.Internal.Event.Emitter",
					"com/solnetra/internal/event/EventBus:Solnetra.Internal.Event.EventBus",
					"com/solnetra/internal/event/InitHwidEvent:Solnetra.Internal.Event.InitHwidEvent",
					"com/solnetra/internal/event/PermissionEvent:Solnetra.Internal.Event.PermissionEvent",
					"com/solnetra/internal/event/ServerCommunicationStartedEvent:Solnetra.Internal.Event.ServerCommunicationStartedEvent",
					"com/solnetra/internal/event/Subscription:Solnetra.Internal.Event.Subscription",
					"com/solnetra/internal/event/UserIdUpdatedEvent:Solnetra.Internal.Event.UserIdUpdatedEvent",
				};
			}
			return Lookup (package_com_solnetra_internal_event_mappings, klass);
		}

		/// <summary>
		/// Converter for com/solnetra/internal/network. Its table has three entries, and a class
		/// name outside them gives null.
		/// </summary>
		static System.Type lookup_com_solnetra_internal_network_package (string klass)
		{
			if (package_com_solnetra_internal_network_mappings == null) {
				package_com_solnetra_internal_network_mappings = new string[]{
					"com/solnetra/internal/network/NetworkException:Solnetra.Internal.Network.NetworkException",
					"com/solnetra/internal/network/NetworkModule:Solnetra.Internal.Network.NetworkModule",
					"com/solnetra/internal/network/PushRequest:Solnetra.Internal.Network.PushRequest",
				};
			}
			return Lookup (package_com_solnetra_internal_network_mappings, klass);
		}

		/// <summary>
		/// Converter for com/solnetra/internal/platform. It holds only AndroidPlatformModule; the
		/// prefs/migration and utils subpackages have their own converters.
		/// </summary>
		static System.Type lookup_com_solnetra_internal_platform_package (string klass)
		{
			if (package_com_solnetra_internal_platform_mappings == null) {
				package_com_solnetra_internal_platform_mappings = new string[]{
					"com/solnetra/internal/platform/AndroidPlatformModule:Solnetra.Internal.Platform.AndroidPlatformModule",
				};
			}
			return Lookup (package_com_solnetra_internal_platform_mappings, klass);
		}

		/// <summary>
		/// Converter for com/solnetra/internal/platform/prefs/migration. This is the deepest
		/// registered package, so its JNI name in RegisterPackages must match this path segment for
		/// segment.
		/// </summary>
		static System.Type lookup_com_solnetra_internal_platform_prefs_migration_package (string klass)
		{
			if (package_com_solnetra_internal_platform_prefs_migration_mappings == null) {
				// The Java nested class MigrationScheme$AvailableType keeps '$' in its key, while
				// its managed name uses '/' between outer and nested type. The key must match the
				// JNI form exactly, so writing '/' or '.' in place of '$' in the key would stop
				// the match.
				package_com_solnetra_internal_platform_prefs_migration_mappings = new string[]{
					"com/solnetra/internal/platform/prefs/migration/MigrationScheme:Solnetra.Internal.Platform.Prefs.Migration.MigrationScheme",
					"com/solnetra/internal/platform/prefs/migration/MigrationScheme$AvailableType:Solnetra.Internal.Platform.Prefs.Migration.MigrationScheme/AvailableType",
				};
			}
			return Lookup (package_com_solnetra_internal_platform_prefs_migration_mappings, klass);
		}

		/// <summary>
		/// Converter for com/solnetra/internal/platform/utils, holding only GeneralUtils.
		/// </summary>
		static System.Type lookup_com_solnetra_internal_platform_utils_package (string klass)
		{
			if (package_com_solnetra_internal_platform_utils_mappings == null) {
				package_com_solnetra_internal_platform_utils_mappings = new string[]{
					"com/solnetra/internal/platform/utils/GeneralUtils:Solnetra.Internal.Platform.Utils.GeneralUtils",
				};
			}
			return Lookup (package_com_solnetra_internal_platform_utils_mappings, klass);
		}

		/// <summary>
		/// Converter for com/solnetra/internal/preference. It maps each typed preference value
		/// class and PreferenceValueFactory to a type of the same simple name under
		/// Solnetra.Internal.Preference.
		/// </summary>
		static System.Type lookup_com_solnetra_internal_preference_package (string klass)
		{
			if (package_com_solnetra_internal_preference_mappings == null) {
				package_com_solnetra_internal_preference_mappings = new string[]{
					"com/solnetra/internal/preference/PreferenceArrayListValue:Solnetra.Internal.Preference.PreferenceArrayListValue",
					"com/solnetra/internal/preference/PreferenceBooleanValue:Solnetra.Internal.Preference.PreferenceBooleanValue",
					"com/solnetra/internal/preference/PreferenceClassValue:Solnetra.Internal.Preference.PreferenceClassValue",
					"com/solnetra/internal/preference/PreferenceIntValue:Solnetra.Internal.Preference.PreferenceIntValue",
					"com/solnetra/internal/preference/PreferenceJsonObjectValue:Solnetra.Internal.Preference.PreferenceJsonObjectValue",
					"com/solnetra/internal/preference/PreferenceLongValue:Solnetra.Internal.Preference.PreferenceLongValue",
					"com/solnetra/internal/preference/PreferenceSoundTypeValue:Solnetra.Internal.Preference.PreferenceSoundTypeValue",
					"com/solnetra/internal/preference/PreferenceStringValue:Solnetra.Internal.Preference.PreferenceStringValue",
					"com/solnetra/internal/preference/PreferenceValueFactory:Solnetra.Internal.Preference.PreferenceValueFactory",
					"com/solnetra/internal/preference/PreferenceVibrateTypeValue:Solnetra.Internal.Preference.PreferenceVibrateTypeValue",
				};
			}
			return Lookup (package_com_solnetra_internal_preference_mappings, klass);
		}

		/// <summary>
		/// Converter for com/solnetra/internal/specific, covering DeviceSpecificProvider and its
		/// nested Builder.
		/// </summary>
		static System.Type lookup_com_solnetra_internal_specific_package (string klass)
		{
			if (package_com_solnetra_internal_specific_mappings == null) {
				// Example: klass "com/solnetra/internal/specific/DeviceSpecificProvider$Builder"
				// matches the second entry and yields
				// "Solnetra.Internal.Specific.DeviceSpecificProvider/Builder" for Type.GetType.
				package_com_solnetra_internal_specific_mappings = new string[]{
					"com/solnetra/internal/specific/DeviceSpecificProvider:Solnetra.Internal.Specific.DeviceSpecificProvider",
					"com/solnetra/internal/specific/DeviceSpecificProvider$Builder:Solnetra.Internal.Specific.DeviceSpecificProvider/Builder",
				};
			}
			return Lookup (package_com_solnetra_internal_specific_mappings, klass);
		}

		/// <summary>
		/// Converter for com/solnetra/internal/utils. Its table mixes utility classes, activities,
		/// a receiver and the logger.
		/// </summary>
		static System.Type lookup_com_solnetra_internal_utils_package (string klass)
		{
			if (package_com_solnetra_internal_utils_mappings == null) {
				// PWLog and its nested PWLog$Level need separate entries, since a lookup for the
				// nested class matches only its own full key and not its outer class's entry.
				package_com_solnetra_internal_utils_mappings = new string[]{
					"com/solnetra/internal/utils/DbUtils:Solnetra.Internal.Utils.DbUtils",
					"com/solnetra/internal/utils/ImageUtils:Solnetra.Internal.Utils.ImageUtils",
					"com/solnetra/internal/utils/JsonUtils:Solnetra.Internal.Utils.JsonUtils",
					"com/solnetra/internal/utils/LockScreenReceiver:Solnetra.Internal.Utils.LockScreenReceiver",
					"com/solnetra/internal/utils/LockScreenUtils:Solnetra.Internal.Utils.LockScreenUtils",
					"com/solnetra/internal/utils/NotificationRegistrarHelper:Solnetra.Internal.Utils.NotificationRegistrarHelper",
					"com/solnetra/internal/utils/PendingIntentUtils:Solnetra.Internal.Utils.PendingIntentUtils",
					"com/solnetra/internal/utils/PermissionActivity:Solnetra.Internal.Utils.PermissionActivity",
					"com/solnetra/internal/utils/PWLog:Solnetra.Internal.Utils.PWLog",
					"com/solnetra/internal/utils/PWLog$Level:Solnetra.Internal.Utils.PWLog/Level",
					"com/solnetra/internal/utils/TranslucentActivity:Solnetra.Internal.Utils.TranslucentActivity",
				};
			}
			// Klass values from other packages never reach this table, because TypeManager picks
			// the converter by package before calling it.
			return Lookup (package_com_solnetra_internal_utils_mappings, klass);
		}

		/// <summary>
		/// Converter for com/solnetra/notification, the largest table with 18 entries. Notification
		/// event and handler classes live in subpackages with their own converters.
		/// </summary>
		static System.Type lookup_com_solnetra_notification_package (string klass)
		{
			if (package_com_solnetra_notification_mappings == null) {
				// LocalNotification and LocalNotification$Builder are listed one after the other.
				// Removing either entry leaves that class without a managed type, while the other
				// still resolves.
				package_com_solnetra_notification_mappings = new string[]{
					"com/solnetra/notification/Action:Solnetra.Notification.Action",
					"com/solnetra/notification/LocalNotification:Solnetra.Notification.LocalNotification",
					"com/solnetra/notification/LocalNotification$Builder:Solnetra.Notification.LocalNotification/Builder",
					"com/solnetra/notification/LocalNotificationReceiver:Solnetra.Notification.LocalNotificationReceiver",
					"com/solnetra/notification/LocalNotificationRequest:Solnetra.Notification.LocalNotificationRequest",
					"com/solnetra/notification/NotificationFactory:Solnetra.Notification.NotificationFactory",
					"com/solnetra/notification/NotificationOpenActivity:Solnetra.Notification.NotificationOpenActivity",
					"com/solnetra/notification/NotificationServiceExtension:Solnetra.Notification.NotificationServiceExtension",
					"com/solnetra/notification/PushMessage:Solnetra.Notification.PushMessage",
					"com/solnetra/notification/SolnetraNotificationFactory:Solnetra.Notification.SolnetraNotificationFactory",
					"com/solnetra/notification/SolnetraNotificationManager:Solnetra.Notification.SolnetraNotificationManager",
					"com/solnetra/notification/SolnetraNotificationSettings:Solnetra.Notification.SolnetraNotificationSettings",
					"com/solnetra/notification/SolnetraSummaryNotificationFactory:Solnetra.Notification.SolnetraSummaryNotificationFactory",
					"com/solnetra/notification/RescheduleNotificationsWorker:Solnetra.Notification.RescheduleNotificationsWorker",
					"com/solnetra/notification/SoundType:Solnetra.Notification.SoundType",
					"com/solnetra/notification/SummaryNotificationFactory:Solnetra.Notification.SummaryNotificationFactory",
					"com/solnetra/notification/SummaryNotificationUtils:Solnetra.Notification.SummaryNotificationUtils",
					"com/solnetra/notification/VibrateType:Solnetra.Notification.VibrateType",
				};
			}
			return Lookup (package_com_solnetra_notification_mappings, klass);
		}

		/// <summary>
		/// Converter for com/solnetra/notification/event. It maps the registration and
		/// deregistration success and error events.
		/// </summary>
		static System.Type lookup_com_solnetra_notification_event_package (string klass)
		{
			if (package_com_solnetra_notification_event_mappings == null) {
				package_com_solnetra_notification_event_mappings = new string[]{
					"com/solnetra/notification/event/DeregistrationErrorEvent:Solnetra.Notification.Event.DeregistrationErrorEvent",
					"com/solnetra/notification/event/DeregistrationSuccessEvent:Solnetra.Notification.Event.DeregistrationSuccessEvent",
					"com/solnetra/notification/event/RegistrationErrorEvent:Solnetra.Notification.Event.RegistrationErrorEvent",
					"com/solnetra/notification/event/RegistrationSuccessEvent:Solnetra.Notification.Event.RegistrationSuccessEvent",
				};
			}
			return Lookup (package_com_solnetra_notification_event_mappings, klass);
		}

		/// <summary>
		/// Converter for com/solnetra/notification/handlers/message/system, with one chain provider
		/// entry. It is distinct from the sibling user package below, and neither table sees the
		/// other's classes.
		/// </summary>
		static System.Type lookup_com_solnetra_notification_handlers_message_system_package (string klass)
		{
			if (package_com_solnetra_notification_handlers_message_system_mappings == null) {
				package_com_solnetra_notification_handlers_message_system_mappings = new string[]{
					"com/solnetra/notification/handlers/message/system/MessageSystemHandleChainProvider:Solnetra.Notification.Handlers.Message.System.MessageSystemHandleChainProvider",
				};
			}
			return Lookup (package_com_solnetra_notification_handlers_message_system_mappings, klass);
		}

		/// <summary>
		/// Converter for com/solnetra/notification/handlers/message/user, covering its chain
		/// provider, the handler and NotificationCreatedEvent.
		/// </summary>
		static System.Type lookup_com_solnetra_notification_handlers_message_user_package (string klass)
		{
			if (package_com_solnetra_notification_handlers_message_user_mappings == null) {
				package_com_solnetra_notification_handlers_message_user_mappings = new string[]{
					"com/solnetra/notification/handlers/message/user/MessageHandleChainProvider:Solnetra.Notification.Handlers.Message.User.MessageHandleChainProvider",
					"com/solnetra/notification/handlers/message/user/NotificationCreatedEvent:Solnetra.Notification.Handlers.Message.User.NotificationCreatedEvent",
					"com/solnetra/notification/handlers/message/user/NotificationMessageHandler:Solnetra.Notification.Handlers.Message.User.NotificationMessageHandler",
				};
			}
			return Lookup (package_com_solnetra_notification_handlers_message_user_mappings, klass);
		}

		/// <summary>
		/// Converter for com/solnetra/tags, the last pair in RegisterPackages. Its position there
		/// must stay matched with the "com/solnetra/tags" name.
		/// </summary>
		static System.Type lookup_com_solnetra_tags_package (string klass)
		{
			if (package_com_solnetra_tags_mappings == null) {
				// Tags, TagsBundle and the nested TagsBundle$Builder each need their own entry.
				// Only the nested one uses '$' in its key and '/' in its managed name.
				package_com_solnetra_tags_mappings = new string[]{
					"com/solnetra/tags/Tags:Solnetra.Tags.Tags",
					"com/solnetra/tags/TagsBundle:Solnetra.Tags.TagsBundle",
					"com/solnetra/tags/TagsBundle$Builder:Solnetra.Tags.TagsBundle/Builder",
				};
			}
			// A successful lookup returns a Type. An unmapped class name or an unresolvable
			// managed name returns null, as in every other converter here.
			return Lookup (package_com_solnetra_tags_mappings, klass);
		}
	}
}
