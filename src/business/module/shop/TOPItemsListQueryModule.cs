/*
 * Queries Taobao item details by numeric id through the TOP API for the shop block. Execute checks
 * the context, calls OnExecute, and sends an items list request for the ids in 'num_iids' with the
 * session from 'tb_session'. It then reports the outcome and data through OnExecuted; an exception
 * after the context check goes to OnException.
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
    [BusinessModuleAttribute(Name = "TOP_ITEM_LIST_QUERY",
                             UserLevel = UserLevel.TAOBAO,
                             Description = "查询淘宝店铺商品",
                             BlockType = typeof(ShopBlock),
                             AllowMultipleInstance = true)]
    public class TOPItemsListQueryModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext ctx ;
                // A null or wrong-typed context throws, and the outer empty catch swallows it
                // without calling any hook.
                if (context != null && context is BusinessModuleExecuteContext) ctx = (BusinessModuleExecuteContext)context;
                else throw new InvalidOperationException("Invalid Context");

                try
                {
                    OnExecute(ctx);

                    Dictionary<string, object> data = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

                    ITopClient topclient = new DefaultTopClient(GlobalParameters.TAOBAO_API_URL, "YOUR_APP_KEY", "YOUR_APP_SECRET");
                    ItemsListGetRequest request = new ItemsListGetRequest();
                    request.Fields = "num_iid,cid,title,price,num,type,desc,props_name,created,stuff_status,location,props,pic_url,ems_fee,express_fee,post_fee,sku";
                    // A missing 'num_iids' sends an empty string; a value that is not a string
                    // becomes null through 'as'.
                    request.NumIids = ctx.CurrentParameters.GetValueOrDefault("num_iids", string.Empty) as string;

                    ItemsListGetResponse response = topclient.Execute(request, ctx.CurrentParameters.GetValueOrDefault("tb_session", string.Empty) as string);

                    // An error response sets ERROR_STATUS and fills status and statusinfo as
                    // 'main_sub' pairs; otherwise the response Items go under 'items'.
                    if (response.IsError)
                    {
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                        data.Add("statusinfo", string.Format("{0}_{1}", response.ErrMsg, response.SubErrMsg));
                        data.Add("status", string.Format("{0}_{1}", response.ErrCode, response.SubErrCode));
                    }
                    else
                    {
                        data.Add("items", response.Items);
                    }

                    // Reached only if nothing above threw; an exception thrown by OnExecuted
                    // itself also lands in OnException.
                    OnExecuted(ctx, result, data);
                }
                catch (Exception ex)
                {
                    OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), ctx);
                }
            }
            catch (Exception) { }
        }
    }
}
