/*
 * Tracks a download's total byte size against the bytes received so far and reports progress as an
 * integer percentage.
 */
namespace velnovio.MobileShared.Services.Application
{
    public class DownloadProgress
    {
        public long ByteSize
        {
            get;
            private set;
        }
        public int DownloadPercentage
        {
            get
            {
                // A zero total would divide by zero, so the percentage is 0 in that case.
                if (ByteSize == 0)
                {
                    return 0;
                }
                else
                {
                    // The double cast avoids integer division. For example, 250 of 1000 bytes
                    // gives 25, and fractions are truncated, so 999 of 1000 gives 99.
                    return (int)((double)this.ByteDownloaded / this.ByteSize * 100);
                }
            }
        }
        public long ByteDownloaded
        {
            get;
            private set;
        } = 0;
        public DownloadProgress(long byteSize)
        {
            ByteSize = byteSize;
        }
        public void AddToByteDownloaded(long bytes)
        {
            // The count is not capped, so adding more bytes than the total gives percentages above
            // 100.
            ByteDownloaded += bytes;
        }
    }
}
