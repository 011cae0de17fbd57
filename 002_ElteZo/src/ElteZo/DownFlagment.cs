/*
 * Holds one byte range of a segmented download: its index, byte count, inclusive start and end
 * offsets, how many bytes have arrived, and a flag marking it as taken by a worker.
 */
namespace ElteZo
{
	public class DownFlagment
	{
		private int mDownloadedCount = 0;
		/// <summary>
		/// Set and cleared only by FlagmentManager while it holds its lock, so two workers never
		/// take the same fragment.
		/// </summary>
		public bool Downloading = false;

		public int mFlagmentIndex
		{
			get;
			set;
		}

		public int mFlagmentSizeTotal
		{
			get;
			set;
		}
		public int mStartRange
		{
			get;
			set;
		}
		public int mEndRange
		{
			get;
			set;
		}

		public DownFlagment(int index, int flagmentSizeTotal, int startRange, int endRange, int downloadedCount)
		{
			this.mFlagmentIndex = index;
			this.mFlagmentSizeTotal = flagmentSizeTotal;
			this.mStartRange = startRange;
			this.mEndRange = endRange;
			this.mDownloadedCount = downloadedCount;
		}
		public int getDownloadCount()
		{
			return mDownloadedCount;
		}
		public void addDownloadCount(int count)
		{
			System.Threading.Interlocked.Add(ref mDownloadedCount, count);
		}
		//多线程安全

	}
}
