/*
 * Describes the parameters of the item up/down request named in the MireVoRequest attribute. The
 * request is answered by ItemUpdownResponse and its status is read as ShopResponseStatusCode. Each
 * property is a plain field-backed value, and the MireVoRequestParameter attribute on it gives the
 * wire name and further settings for the request base class. The setters store values unchanged,
 * so whatever is assigned is sent as is.
 */
using System;

using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.request;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.shop
{
    ///<remarks>
    /// -------
    /// itemUpdown
    /// -------
    /// userid  int  M  7   暂时为7位以上纯数字，小捷贝账号id
    ///token   string  M  32  根据app_key，userid生成32位32位字符全部数字大写， byte[]; sign = md5(userid+token), sign = BitConverter.ToString(sign).Replace("-", "");
    ///wid 1:淘宝商品，2:拍拍商品，所以是int; mtype=0时，wid=int(17)，传什么是什么，mtype=1时，wid=long(25)，超过int[64]，必须先传值，再往int里赋值;   
    ///mtype   int  M  0为商品列表，1为商品详情；不传表示商品列表  商品详情： wid=long(25) 
    /// 商品列表： wid=int(17)，16（上架），17（下架）  
    /// 
    ///  response : ItemUpdownResponse
    ///  
    ///  Content-Type="text/xml"
    /// </remarks>
    [MireVoRequest("cn.fennonex.api.itemupdown", "商品上下架")]
    public class ItemUpdownRequest : MireVoRequest<ItemUpdownResponse, ShopResponseStatusCode>
    {
        private String _userid;
        /// <summary>
        /// UserId is held as text, although the remarks list userid as an int.
        /// </summary>
        [MireVoRequestParameter("userid", typeof(String), 1, 7,
            "",
            "{0}",
            false,
            "",
            "",
            false,
            false,
            ""
)]
        public String UserId
        {
            get { return _userid; }
            set
            {
                _userid = value;
            }
        }

        private String _token;
        [MireVoRequestParameter("token", typeof(String), 32, 32,
            "",
            "{0}",
            false,
            "",
            "",
            false,
            false,
            ""
)]
        public String Token
        {
            get { return _token; }
            set
            {
                _token = value;
            }
        }

        private String _wid;
        /// <summary>
        /// WId is text, so no numeric range applies to it in this class. The attribute's 17 and 25
        /// match the two wid cases given in the remarks.
        /// </summary>
        [MireVoRequestParameter("wid", typeof(String), 17, 25,
            "",
            "{0}",
            false,
            "",
            "",
            false,
            false,
            ""
)]
        public String WId
        {
            get { return _wid; }
            set
            {
                _wid = value;
            }
        }

        private Int32? _mtype;
        /// <summary>
        /// Mtype is nullable so it can stay unset, which the remarks treat as the item-list case.
        /// Per the remarks, 0 means list and 1 means detail.
        /// </summary>
        [MireVoRequestParameter("mtype", typeof(Int32?), 1, 1,
            "",
            "{0}",
            false,
            "",
            "",
            false,
            false,
            ""
)]
        public Int32? Mtype
        {
            get { return _mtype; }
            set
            {
                _mtype = value;
            }
        }
    }
}
