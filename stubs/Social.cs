// Stand-in for Unity's social API (UnityEngine.Social, UnityEngine.SocialPlatforms): the local
// user of whichever platform was made active.
namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        string userName { get; }
        bool authenticated { get; }
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static SocialPlatforms.ISocialPlatform Active { get; set; }
        public static SocialPlatforms.ILocalUser localUser { get { return Active.localUser; } }
    }
}
