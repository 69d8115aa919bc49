/*
 * Reports progress as a total file size and the amount processed so far, both as longs.
 */
namespace com.bribevex.Common
{
    public delegate void ProgressDelegate(long fileSize, long processSize);
}
