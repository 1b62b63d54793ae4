/*
 * Queries the seller's Taobao inventory items through the TOP SDK's items inventory request
 * instead of the app's own request classes. Optional caller parameters narrow the query. The
 * tb_session parameter is sent as the session and returned with the items and the total count.
 * Errors report the TOP error message and code under statusinfo and status. No token reset check
 * or logout follows the call.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.utils;
using System;
using System.Collections.Generic;
using Top.Api;
using Top.Api.Request;
using Top.Api.Domain;
namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    /// <summary>
    /// 淘宝在售商品查询TOP模块
    /// </summary>
    [BusinessModule(Name = "TOP_INVENTORY_ITEM_QUERY", UserLevel =UserLevel.TAOBAO, Description ="查询淘宝店铺商品",BlockType=typeof(ShopBlock),AllowMultipleInstance=true)]
    public class TOPInventoryItemsQueryModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext cntx = null;
                if (context != null && context is BusinessModuleExecuteContext)
                    cntx = context as BusinessModuleExecuteContext;
                else
                    throw new InvalidOperationException("Invalid Context");

                try
                {
                    OnExecute(cntx);
                    var results = new Dictionary<string, object>();
                    var result = BusinessModuleExecuteResult.SUCCESS;

                    // A new client is built on every call from the configured API URL and the app
                    // key and secret.
                    ITopClient client = new DefaultTopClient(GlobalParameters.TAOBAO_API_URL, "YOUR_TOP_APPKEY", "YOUR_TOP_APPSECRET");
                    ItemsInventoryGetRequest req = new ItemsInventoryGetRequest();
                    // Only item id, title, price and picture are requested, newest listing first,
                    // 20 per page; page_no chooses the page.
                    req.Fields = "num_iid,title,price,pic_url";
                    req.OrderBy = "list_time:desc";
                    req.IsTaobao = true;
                    req.PageSize = 20;
                    // Each filter is set only when its key is present. String values are read with
                    // as, so a non-string value leaves that filter null. cid and page_no must be
                    // boxed ints, and start and end must be boxed DateTimes, or the unboxing cast
                    // throws and the inner catch reports it through OnException.
                    if (cntx.CurrentParameters.ContainsKey("q"))
                        req.Q = cntx.CurrentParameters["q"] as string;
                    if (cntx.CurrentParameters.ContainsKey("cid"))
                        req.Cid = (int)cntx.CurrentParameters["cid"];
                    if (cntx.CurrentParameters.ContainsKey("seller_cids"))
                        req.SellerCids = cntx.CurrentParameters["seller_cids"] as string;
                    if (cntx.CurrentParameters.ContainsKey("banner"))
                        req.Banner = cntx.CurrentParameters["banner"] as string;
                    if (cntx.CurrentParameters.ContainsKey("page_no"))
                        req.PageNo = (int)cntx.CurrentParameters["page_no"];
                    if (cntx.CurrentParameters.ContainsKey("start"))
                        req.StartModified = (DateTime)cntx.CurrentParameters["start"];
                    if (cntx.CurrentParameters.ContainsKey("end"))
                        req.EndModified = (DateTime)cntx.CurrentParameters["end"];
                    // A missing tb_session sends an empty session string.
                    Top.Api.Response.ItemsInventoryGetResponse resp = client.Execute<Top.Api.Response.ItemsInventoryGetResponse>(req, cntx.CurrentParameters.GetValueOrDefault("tb_session", string.Empty) as string);
                    if (resp.IsError)
                    {
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                        results.Add("statusinfo", resp.ErrMsg);
                        results.Add("status", resp.ErrCode);
                    }
                    else
                    {
                        results.Add("items", resp.Items);
                        // The same session string goes back to the caller, empty when none was
                        // given.
                        results.Add("tb_session", cntx.CurrentParameters.GetValueOrDefault("tb_session", string.Empty) as string);
                        results.Add("total_results", resp.TotalResults);
                    }

                    OnExecuted(cntx, result, results);
                }
                catch (Exception mex)
                {
                    OnException(mex, string.Format("Block {0} Module {1} occurred exception {2}", ModuleInfo.BlockType, ModuleInfo.Name, mex.Message), cntx);
                }
            }
            catch (Exception)
            { }
        }
    }
}
