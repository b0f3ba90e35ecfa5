/*
 * Plain data holder: a Request plus two public flags, isDone and fromCache.
 */
namespace HTTP
{
    public class DiskCacheOperation
    {
        public bool isDone;
        public bool fromCache;

        public Request request;
    }
}
