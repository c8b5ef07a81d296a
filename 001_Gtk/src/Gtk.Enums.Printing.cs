/*
 * Enums for printing: measurement units, page orientation, page order on a sheet, which pages
 * print, job status, and the capabilities a print dialog can offer.
 */
#pragma warning disable CS1591

namespace Gtk
{
	public enum Unit
	{
		None = 0,
		Points = 1,
		Inch = 2,
		Mm = 3
	}

	public enum PageOrientation
	{
		Portrait = 0,
		Landscape = 1,
		ReversePortrait = 2,
		ReverseLandscape = 3
	}

	/// <summary>
	/// Each name gives the order pages are placed on a sheet. For example, Lrtb is left to right,
	/// then top to bottom.
	/// </summary>
	public enum NumberUpLayout
	{
		Lrtb = 0,
		Lrbt = 1,
		Rltb = 2,
		Rlbt = 3,
		Tblr = 4,
		Tbrl = 5,
		Btlr = 6,
		Btrl = 7
	}

	public enum PageSet
	{
		All = 0,
		Even = 1,
		Odd = 2
	}

	public enum PrintPages
	{
		All = 0,
		Current = 1,
		Ranges = 2,
		Selection = 3
	}

	/// <summary>
	/// Values follow a job from Initial to one of the two finished states.
	/// </summary>
	public enum PrintStatus
	{
		Initial = 0,
		Preparing = 1,
		GeneratingData = 2,
		SendingData = 3,
		Pending = 4,
		PendingIssue = 5,
		Printing = 6,
		Finished = 7,
		FinishedAborted = 8
	}

	/// <summary>
	/// Each capability is its own bit, so values combine with bitwise OR. For example, Copies with
	/// Collate is 2 + 4 = 6.
	/// </summary>
	[System.Flags]
	public enum PrintCapabilities : uint
	{
		PageSet = 1,
		Copies = 2,
		Collate = 4,
		Reverse = 8,
		Scale = 16,
		GeneratePdf = 32,
		GeneratePs = 64,
		Preview = 128,
		NumberUp = 256,
		NumberUpLayout = 512
	}
}
