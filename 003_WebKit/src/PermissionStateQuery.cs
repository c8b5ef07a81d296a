/*
 * Wraps a permission-state query as a reference-counted GLib boxed record. A handler reads the
 * permission name and security origin, then answers through Finish with a PermissionState. Ref and
 * Unref adjust the native count; Ref returns a new wrapper around the handle the native call gives
 * back, and equality goes through Handle.
 */
using System;
using System.Runtime.CompilerServices;

#nullable enable

namespace WebKit {
	[System.Runtime.Versioning.UnsupportedOSPlatform ("OSX")]
	[System.Runtime.Versioning.UnsupportedOSPlatform ("Windows")]
	public sealed class PermissionStateQuery : GLib.BoxedRecord, IEquatable<PermissionStateQuery> {
		public Internal.PermissionStateQueryOwnedHandle Handle { get; }

		/// <summary>Construct a <see cref="PermissionStateQuery"/>.</summary>
		/// <remarks>
		/// This is an "owned" wrapping: the native object will be unreferenced (freed) when the C# object is finalized.
		/// </remarks>
		public PermissionStateQuery (Internal.PermissionStateQueryOwnedHandle handle) => Handle = handle;

		private PermissionStateQuery (nint ptr, bool ownsHandle) : this (ownsHandle ? new Internal.PermissionStateQueryOwnedHandle (ptr) : new Internal.PermissionStateQueryUnownedHandle (ptr).OwnedCopy ()) { }


		public static new GObject.Type GetGType () => new GObject.Type (Internal.PermissionStateQuery.GetGType ());

		[Version ("2.40")]
		public void Finish (PermissionState state)
		{
			// The chosen state is passed to the native query as the answer for this permission.
			Internal.PermissionStateQuery.Finish (Handle, state);
		}
		[Version ("2.40")]
		public string GetName ()
		{
			return Internal.PermissionStateQuery.GetName (Handle).ConvertToString ();
		}
		[Version ("2.40")]
		public SecurityOrigin GetSecurityOrigin ()
		{
			// The origin handle is turned into an owned handle with OwnedCopy, so the returned
			// SecurityOrigin holds its own handle.
			return new SecurityOrigin (Internal.PermissionStateQuery.GetSecurityOrigin (Handle).OwnedCopy());
		}

		[Version ("2.40")]
		public PermissionStateQuery Ref ()
		{
			// The result is a second wrapper; whether it equals this one depends on Handle.Equals.
			return new PermissionStateQuery (Internal.PermissionStateQuery.Ref (Handle));
		}

		[Version ("2.40")]
		public void Unref ()
		{
			Internal.PermissionStateQuery.Unref (Handle);
		}
		/// <summary>
		/// DangerousGetHandle adds no reference, so the pointer is valid only while this wrapper's
		/// handle is.
		/// </summary>
		nint GLib.BoxedRecord.GetHandle () => Handle.DangerousGetHandle ();
		public bool Equals (PermissionStateQuery? other)
		{
			if (other is null) return false;
			if (ReferenceEquals (this, other)) return true;

			return Handle.Equals (other.Handle);
		}


		public override bool Equals (object? obj)
		{
			// The same reference is equal at once; otherwise only another PermissionStateQuery is
			// compared, by handle.
			if (!ReferenceEquals (this, obj)) return obj is PermissionStateQuery o && Equals (o);
			else return true;
		}

		public override int GetHashCode () => Handle.GetHashCode ();

	}
}
