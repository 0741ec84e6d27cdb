using System;
using System.IO;

namespace ICSharpCode.SharpZipLib.Core
{
	/// <summary>
	/// NameAndSizeFilter extends <see cref="PathFilter">PathFilter</see> by applying
	/// a maximum and minimum size to files that are included based on their size.
	/// </summary>
	///
	/// <example> This sample shows how an instance of <code>NameAndSizeFilter</code> is created.
	/// This filter will accept files that match the pattern ".*\.mp3" and are
	/// between 1 and 10 megabytes in size.
	/// <code>
	/// string[] files = Directory.GetFiles(Environment.CurrentDirectory, new NameAndSizeFilter(@".*\.mp3", 1024*1024, 10*1024*1024));
	/// foreach ( string fileName in files ) {
	///   System.Console.WriteLine(fileName);
	/// }
	/// </code>
	/// </example>
	///
	/// <seealso cref="PathFilter"/>
	/// <seealso cref="ExtendedPathFilter"/>
	[Obsolete("Use ExtendedPathFilter instead")]
	public class NameAndSizeFilter : PathFilter
	{
		/// <summary>
		/// The bounds are inclusive, and the setters keep 0 &lt;= MinSize &lt;= MaxSize at all
		/// times.
		/// </summary>
		private long minSize_;
		private long maxSize_ = long.MaxValue;

		/// <summary>
		/// Initialise a new instance of <see cref="NameAndSizeFilter"></see>.
		///
		/// </summary>
		/// <param name="filter">The filter expression to apply.
		/// The <seealso cref="PathFilter"/>.
		/// </param>
		/// <param name="minSize">The minimum file size to include</param>
		/// <param name="maxSize">The maximum file size to include</param>
		public NameAndSizeFilter(string filter, long minSize, long maxSize) : base(filter)
		{
			// MinSize is set first while MaxSize is still long.MaxValue, so only MaxSize can
			// reject the pair. If minSize is greater than maxSize, the MaxSize setter throws.
			MinSize = minSize;
			MaxSize = maxSize;
		}

		/// <summary>
		/// Test a name to see if it matches the filter.
		/// </summary>
		/// <param name="name">The name to test.</param>
		/// <returns>True if the name matches, false if it does not match.</returns>
		public override bool IsMatch(string name)
		{
			// The size is only looked up after the name matches, so names that fail the pattern
			// cause no disk access.
			bool result = base.IsMatch(name);

			if (result)
			{
				// The name must refer to an existing file, because FileInfo.Length throws for a
				// missing file.
				FileInfo fileInfo = new FileInfo(name);
				long length = fileInfo.Length;
				// Both ends count as a match. For example, min 1024 and max 2048 accept a file of
				// exactly 2048 bytes.
				result = (MinSize <= length) && (MaxSize >= length);
			}
			return result;
		}

		/// <summary>
		/// Get/set the minimum size for files to be included.
		/// </summary>
		public long MinSize {
			get { return minSize_; }
			set {
				// To raise both limits above the current MaxSize, set MaxSize first, or this check
				// throws.
				if ((value < 0) || (maxSize_ < value)) {
					throw new System.ArgumentOutOfRangeException("value");
				}
				minSize_ = value;
			}
		}

		/// <summary>
		/// Get/set the maximum size for files to be included.
		/// </summary>
		public long MaxSize {
			get { return maxSize_; }
			set {
				// To lower both limits below the current MinSize, set MinSize first, or this check
				// throws.
				if ((value < 0) || (minSize_ > value)) {
					throw new System.ArgumentOutOfRangeException("value");
				}
				maxSize_ = value;
			}
		}
	}
}
