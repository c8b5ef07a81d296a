/*
 * Wraps a WebKit notification as a GObject. Getters pass Handle to native calls and convert the
 * returned strings, with only the tag allowed to be null; Clicked and Close forward to native
 * calls. The clicked and closed signals reach OnClicked and OnClosed through static signal
 * definitions, while Body, Tag and Title read through GObject property definitions.
 */
using System;
using System.Runtime.CompilerServices;

#nullable enable

namespace WebKit {
	[System.Runtime.Versioning.UnsupportedOSPlatform ("OSX")]
	[System.Runtime.Versioning.UnsupportedOSPlatform ("Windows")]
	public sealed class Notification : GObject.Object, GObject.GTypeProvider {
		protected internal Notification (IntPtr ptr, bool ownedRef) : base (ptr, ownedRef) { }
		protected internal Notification (bool owned, params GObject.ConstructArgument[] constructArguments) : base (owned, constructArguments) { }

		public static new GObject.Type GetGType () => new GObject.Type (Internal.Notification.GetGType ());
		[Version ("2.12")]
		public void Clicked ()
		{
			Internal.Notification.Clicked (Handle);
		}
		[Version ("2.8")]
		public void Close ()
		{
			Internal.Notification.Close (Handle);
		}
		[Version ("2.8")]
		public string GetBody ()
		{
			// The body is converted as a non-nullable string, unlike the tag below.
			return Internal.Notification.GetBody (Handle).ConvertToString ();
		}
		[Version ("2.8")]
		public ulong GetId ()
		{
			return Internal.Notification.GetId (Handle);
		}
		[Version ("2.16")]
		public string? GetTag ()
		{
			// A null native tag converts to a null string, matching the nullable return type.
			var raw_ret = Internal.Notification.GetTag (Handle);
			return raw_ret.ConvertToString ();
		}
		[Version ("2.8")]
		public string GetTitle ()
		{
			return Internal.Notification.GetTitle (Handle).ConvertToString ();
		}

		/// <summary>
		/// Calls the native getter directly, as GetId does, rather than going through
		/// IdPropertyDefinition.
		/// </summary>
		public ulong Id { get => Internal.Notification.GetId (Handle); }

		public event GObject.SignalHandler<Notification> OnClicked {
			add => ClickedSignal.Connect (this, value, false);
			remove=> ClickedSignal.Disconnect (this, value);
		}
		public event GObject.SignalHandler<Notification> OnClosed {
			add => ClosedSignal.Connect (this, value, false);
			remove=> ClosedSignal.Disconnect (this, value);
		}


		/// <summary>
		/// Each definition ties a native signal name to the event that connects and disconnects
		/// through it.
		/// </summary>
		public static readonly GObject.Signal<Notification> ClickedSignal = new GObject.Signal<Notification> ("clicked", "OnClicked");
		public static readonly GObject.Signal<Notification> ClosedSignal = new GObject.Signal<Notification> ("closed", "OnClosed");
		public string Body { get => BodyPropertyDefinition.Get (this); }
		public static readonly GObject.Property<string, Notification> BodyPropertyDefinition = new ("body", "Body");
		public static readonly GObject.Property<ulong, Notification> IdPropertyDefinition = new ("id", "Id");
		public string? Tag { get => TagPropertyDefinition.Get (this); }
		public static readonly GObject.Property<string, Notification> TagPropertyDefinition = new ("tag", "Tag");
		public string Title { get => TitlePropertyDefinition.Get (this); }
		public static readonly GObject.Property<string, Notification> TitlePropertyDefinition = new ("title", "Title");
	}
}
