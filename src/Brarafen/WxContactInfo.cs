/*
 * Holds one contact's username, nickname and head image URL, all set by the constructor and all
 * writable afterwards.
 */
namespace Brarafen
{
    public class WxContactInfo
    {
        public WxContactInfo(string username, string nickname, string headImgUrl)
        {
            Username = username;
            Nickname = nickname;
            this.headImgUrl = headImgUrl;
        }

        public string Username
        {
            get;
            set;
        }
        public string Nickname
        {
            get;
            set;
        }
        public string headImgUrl;

    }
}
