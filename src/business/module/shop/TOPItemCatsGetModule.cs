/*
 * Fetches Taobao item categories through the TOP API for the shop block. Execute checks the
 * context, calls OnExecute, builds a category request from the parameters and runs it with the
 * session from 'tb_session'. It then reports the outcome and data through OnExecuted; any
 * exception after the context check goes to OnException instead.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.utils;
using cn.fennonex.desktop.fenxiao.service.model.user;
using Top.Api;
using Top.Api.Request;
using Top.Api.Response;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    [BusinessModuleAttribute(Name = "TOP_ITEM_CATS_GET",
                             UserLevel = UserLevel.TAOBAO,
                             Description = "获取淘宝店铺类目",
                             BlockType = typeof(ShopBlock),
                             AllowMultipleInstance = true)]
    public class TOPItemCatsGetModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext ctx ;
                // A null or wrong-typed context throws here, and the outer empty catch swallows
                // it, so no hook runs at all.
                if (context != null && context is BusinessModuleExecuteContext) ctx = (BusinessModuleExecuteContext)context;
                else throw new InvalidOperationException("Invalid Context");

                try
                {
                    OnExecute(ctx);

                    Dictionary<string, object> data = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

                    ITopClient topclient = new DefaultTopClient(GlobalParameters.TAOBAO_API_URL, "YOUR_APP_KEY", "YOUR_APP_SECRET");
                    ItemcatsGetRequest request = new ItemcatsGetRequest();
                    request.Fields="cid,parent_cid,name,is_parent";

                    // A 'cids' entry wins over 'parent_cid'; with neither present, ParentCid is 0.
                    // The parent_cid value must be a boxed long, because unboxing a boxed int
                    // throws and the exception goes to OnException.
                    if (ctx.CurrentParameters.ContainsKey("cids"))
                        request.Cids = ctx.CurrentParameters.GetValueOrDefault("cids", "0") as string;
                    else
                        request.ParentCid = (long)ctx.CurrentParameters.GetValueOrDefault("parent_cid", 0L);

                    ItemcatsGetResponse response = topclient.Execute(request, ctx.CurrentParameters.GetValueOrDefault("tb_session", string.Empty) as string);

                    // On error, status and statusinfo join the main and sub values with an
                    // underscore, e.g. codes A and B give 'A_B'; on success the response ItemCats
                    // go under 'itemcats'.
                    if (response.IsError)
                    {
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                        data.Add("statusinfo", string.Format("{0}_{1}", response.ErrMsg, response.SubErrMsg));
                        data.Add("status", string.Format("{0}_{1}", response.ErrCode, response.SubErrCode));
                    }
                    else
                    {
                        data.Add("itemcats", response.ItemCats);
                    }

                    OnExecuted(ctx, result, data);
                }
                catch (Exception ex)
                {
                    // The message names the block type and the module name, then adds the
                    // exception text.
                    OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), ctx);
                }
            }
            catch (Exception) { }
        }
    }
}
