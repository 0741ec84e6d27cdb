using System;

namespace ICSharpCode.SharpZipLib.Core
{
	/// <summary>
	/// Event arguments for scanning.
	/// </summary>
	public class ScanEventArgs : EventArgs
	{
		/// <summary>
		/// Initialise a new instance of <see cref="ScanEventArgs"></see>
		/// </summary>
		/// <param name="name">The file or directory name.</param>
		public ScanEventArgs(string name)
		{
			name_  = name;
		}
		
		/// <summary>
		/// The file or directory name for this event.
		/// </summary>
		public string Name {
			get { return name_; }
		}
		
		/// <summary>
		/// Test value indicating if whether scanning should continue.
		/// </summary>
		public bool ContinueRunning {
			get { return continueRunning_;}
			set { continueRunning_ = value; }
		}

		#region Instance Fields
		string name_;
		/// <summary>
		/// Scanning continues unless a handler sets this to false.
		/// </summary>
		bool continueRunning_ = true;
		#endregion		
	}
	
	/// <summary>
	/// Event arguments for directories;
	/// </summary>
	public class DirectoryEventArgs : ScanEventArgs
	{
		/// <summary>
		/// Initialize an instance of <see cref="DirectoryEventArgs"></see>.
		/// </summary>
		/// <param name="name">The name for this directory.</param>
		/// <param name="hasMatchingFiles">Flag value indicating if any matching files are contained in this directory.</param>
		public DirectoryEventArgs(string name, bool hasMatchingFiles) : base(name)
		{
			hasMatchingFiles_ = hasMatchingFiles;
		}

		/// <summary>
		/// Get a value indicating if the directory contains any matching files or not.
		/// </summary>
		public bool HasMatchingFiles {
			get { return hasMatchingFiles_; }
		}

		#region Instance Fields
		bool hasMatchingFiles_;
		#endregion
	}
	
	/// <summary>
	/// Arguments passed when scan failures are detected.
	/// </summary>
	public class ScanFailureEventArgs : EventArgs
	{
		/// <summary>
		/// Initialise a new instance of <see cref="ScanFailureEventArgs"></see>.
		/// </summary>
		/// <param name="name">The name to apply.</param>
		/// <param name="e">The exception to use.</param>
		public ScanFailureEventArgs(string name, Exception e)
		{
			name_ = name;
			exception_ = e;
			// Set explicitly so that a failure alone does not stop scanning; a handler must clear
			// it to stop.
			continueRunning_ = true;
		}
		
		/// <summary>
		/// The applicable name.
		/// </summary>
		public string Name {
			get { return name_; }
		}
			
		/// <summary>
		/// The applicable exception.
		/// </summary>
		public Exception Exception {
			get { return exception_; }
		}
		
		/// <summary>
		/// A value indicating if scanning should continue.
		/// </summary>
		public bool ContinueRunning {
			get { return continueRunning_;}
			set { continueRunning_ = value; }
		}

		#region Instance Fields
		string name_;
		Exception exception_ ;
		bool continueRunning_;
		#endregion
	}
}
