/*
 * Exposes settings: a read-only base URL, money format and version, read-write saved login
 * options, and SERVICEURL to look up an address by key.
 */
namespace cn.fennonex.desktop.fenxiao.service.utils.config
{
    public interface IConfigUtils
    {
        string BASEURL { get; }
        string MONEYFORMAT { get; }
        string VERSION { get; }

        bool SAVEPASSWORD { get; set; }
        string ACCOUNT { get; set; }
        string PASSWORD { get; set; }
        bool AUTOLOGON { get; set; }

        string SERVICEURL(string key);
    }
}
