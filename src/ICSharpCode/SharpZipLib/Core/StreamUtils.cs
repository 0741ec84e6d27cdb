using System;
using System.IO;

namespace ICSharpCode.SharpZipLib.Core
{
	/// <summary>
	/// Provides simple <see cref="Stream"/> utilities.
	/// </summary>
	public sealed class StreamUtils
	{
		/// <summary>
		/// Read from a <see cref="Stream">stream</see> until the
		/// <see cref="System.Array">array</see> is full.  
		/// </summary>
		/// <param name="stream">The <see cref="Stream"/> to read.</param>
		/// <param name="buffer">The buffer to fill.</param> 
		public static void ReadFully(Stream stream, byte[] buffer)
		{
			ReadFully(stream, buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Read from a <see cref="Stream"/> ensureing the specified amount of data is read.
		/// </summary>
		/// <param name="stream">The stream to read data from.</param>
		/// <param name="buffer">The buffer to store data in.</param>
		/// <param name="offset">The offset at which to begin storing data.</param>
		/// <param name="count">The number of bytes of data to store.</param>
		/// <exception cref="ArgumentNullException">Required parameter is null</exception>
		/// <exception cref="ArgumentOutOfRangeException">Offset and or count are wrong.</exception>
		/// <exception cref="EndOfStreamException">The end of stream is reached.</exception>
		public static void ReadFully(Stream stream, byte[] buffer, int offset, int count)
		{
			if ( stream == null ) {
				throw new ArgumentNullException("stream");
			}
			
			if ( buffer == null ) {
				throw new ArgumentNullException("buffer");
			}

			// Offset can equal length when buffer and count are 0.
			if ( (offset < 0) || (offset > buffer.Length) ) {
				throw new ArgumentOutOfRangeException("offset");
			}
			
			// Together with the offset check, this guarantees that offset + count stays within the
			// buffer.
			if ( (count < 0) || ((offset + count) > buffer.Length) ) {
				throw new ArgumentOutOfRangeException("count");
			}
			
			while (count > 0) {
				int readCount = stream.Read(buffer, offset, count);
				// A read of zero bytes means the stream ended before count bytes arrived. Bytes
				// read up to that point stay in the buffer.
				if (readCount <= 0) {
					throw new EndOfStreamException();
				}
				offset += readCount;
				count -= readCount;
			}
		}

		/// <summary>
		/// Copy the contents of one <see cref="Stream"/> to another.
		/// </summary>
		/// <param name="source">The stream to source data from.</param>
		/// <param name="destination">The stream to write data to.</param>
		/// <param name="buffer">The buffer to use during copying.</param> 
		public static void Copy(Stream source, Stream destination, byte[] buffer)
		{
			if ( source == null ) {
				throw new ArgumentNullException("source");
			}
			
			if ( destination == null ) {
				throw new ArgumentNullException("destination");
			}
			
			if ( buffer == null ) {
				throw new ArgumentNullException("buffer");
			}
			
			// Ensure a reasonable size of buffer is used without being prohibitive.
			if ( buffer.Length < 128 ) {
				throw new ArgumentException("Buffer is too small", "buffer");
			}

			bool copying = true;
			while (copying) {
				int bytesRead = source.Read(buffer, 0, buffer.Length);
				if (bytesRead > 0) {
					destination.Write(buffer, 0, bytesRead);
				} else {
					destination.Flush();
					copying = false;
				}
			}
		}

		/// <summary>
		///  Copy the contents of one <see cref="Stream"/> to another.
		/// </summary>
		/// <param name="source">The stream to source data from.</param>
		/// <param name="destination">The stream to write data to.</param>
		/// <param name="buffer">The buffer to use during copying.</param> 
		/// <param name="progressHandler">The <see cref="ProgressHandler"/> to use when progress is reported.</param>
		/// <param name="updateInterval">The minimum <see cref="TimeSpan"/> between progress updates.</param> 
		/// <param name="sender">The source for this event.</param> 
		/// <param name="name">The name to use with the event.</param>
		/// <remarks>This form is specialized for use within #Zip to support events during archive operations.</remarks> 
		public static void Copy(Stream source, Stream destination, 
			byte[] buffer,
			ProgressHandler progressHandler, TimeSpan updateInterval, object sender, string name) 
		{
			Copy(source, destination, buffer, progressHandler, updateInterval, sender, name, -1);
		}

		/// <summary>
		/// Copy the contents of one <see cref="Stream"/> to another.
		/// </summary>
		/// <param name="source">The stream to source data from.</param>
		/// <param name="destination">The stream to write data to.</param>
		/// <param name="buffer">The buffer to use during copying.</param> 
		/// <param name="progressHandler">The <see cref="ProgressHandler"/> to use when progress is reported.</param>
		/// <param name="updateInterval">The minimum <see cref="TimeSpan"/> between progress updates.</param> 
		/// <param name="sender">The source for this event.</param> 
		/// <param name="name">The name to use with the event.</param>
		/// <param name="fixedTarget">A predetermined fixed target value to use with progress updates.
		/// If the value is negative the target is calculated by looking at the stream.</param> 
		/// <remarks>This form is specialized for use within #Zip to support events during archive operations.</remarks> 
		public static void Copy(Stream source, Stream destination, 
			byte[] buffer,
			ProgressHandler progressHandler, TimeSpan updateInterval, object sender, string name, long fixedTarget) 
		{
			if ( source == null ) {
				throw new ArgumentNullException("source");
			}
			
			if ( destination == null ) {
				throw new ArgumentNullException("destination");
			}
			
			if ( buffer == null ) {
				throw new ArgumentNullException("buffer");
			}

			// Ensure a reasonable size of buffer is used without being prohibitive.
			if ( buffer.Length < 128 ) {
				throw new ArgumentException("Buffer is too small", "buffer");
			}

			if ( progressHandler == null ) {
				throw new ArgumentNullException("progressHandler");
			}
			
			bool copying = true;

			DateTime marker = DateTime.Now;
			long processed = 0;
			long target = 0;
			
			// If there is no fixed target and the source cannot seek, the target stays 0, and
			// progress reports only the byte count.
			if ( fixedTarget >= 0 ) {
				target = fixedTarget;
			}
			else if ( source.CanSeek ) {
				target = source.Length - source.Position;
			}
			
			// Always fire 0% progress..
			ProgressEventArgs args = new ProgressEventArgs(name, processed, target);
			// The 0% event fires even for an empty source, before any read.
			progressHandler(sender, args);

			bool progressFired = true;

			while (copying) {
				int bytesRead = source.Read(buffer, 0, buffer.Length);
				if (bytesRead > 0) {
					processed += bytesRead;
					progressFired = false;
					destination.Write(buffer, 0, bytesRead);
				} else {
					destination.Flush();
					copying = false;
				}
				
				// The handler is called only after updateInterval has passed, so a quick copy may
				// report only the start and end.
				if (DateTime.Now - marker > updateInterval) {
					progressFired = true;
					marker = DateTime.Now;
					args = new ProgressEventArgs(name, processed, target);
					progressHandler(sender, args);
				
					// Setting ContinueRunning to false stops the loop at this point, without
					// reaching the end of the source and without the Flush above.
					copying = args.ContinueRunning;
				}
			}
			
			// Ensures the final byte count is reported when the last bytes arrived after the most
			// recent timed update.
			if ( !progressFired ) {
				args = new ProgressEventArgs(name, processed, target);
				progressHandler(sender, args);
			}
		}

		/// <summary>
		/// Initialise an instance of <see cref="StreamUtils"></see>
		/// </summary>
		private StreamUtils()
		{
		}
	}
}
