/*
 * Holds an owned handle to the native settings class structure; equality and hashing go entirely
 * through Handle, so two wrappers are equal when their handles compare equal.
 */
namespace WebKit {
	using System;
	using System.Runtime.Versioning;

[UnsupportedOSPlatform("OSX")]
[UnsupportedOSPlatform("Windows")]

	public sealed class SettingsClass {

		public WebKit.Internal.SettingsClassOwnedHandle Handle { get; }

		public SettingsClass(WebKit.Internal.SettingsClassOwnedHandle handle)
		{
			Handle = handle;
		}

		/// <summary>
		/// The parameterless form makes a fresh handle with Create and chains to the handle
		/// constructor.
		/// </summary>
		public SettingsClass() : this (WebKit.Internal.SettingsClassOwnedHandle.Create ()) { }

		public bool Equals(SettingsClass other)
		{
			if (other is null) return false;
			if (ReferenceEquals(this, other)) return true;
			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj) => obj is SettingsClass o && Equals (o);

		public override int GetHashCode() => Handle.GetHashCode ();

		
	}
}
