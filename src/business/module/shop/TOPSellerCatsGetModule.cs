/*
 * Fetches the seller's custom category list through the Top.Api SellercatsListGetRequest and
 * reports it under the sellercats key. The steps match the item-add module: context check,
 * OnExecute, a request sent with tb_session as the session, then OnExecuted with SUCCESS or
 * ERROR_STATUS. Anything thrown after the context check goes to OnException.
 */
using System;
using System.Collections.Generic;

using cn.fennonex.desktop.fenxiao.service.model.user;
using Top.Api.Request;
using Top.Api.Response;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    [BusinessModuleAttribute(Name = "TOP_SELLER_CATS_GET", UserLevel = UserLevel.TAOBAO, Description = "获取淘宝店铺展示的自定义类目列表", BlockType = typeof(cn.fennonex.desktop.fenxiao.service.business.block.ShopBlock), AllowMultipleInstance = true)]
    public class TOPSellerCatsGetModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                //Check business module execute context
                BusinessModuleExecuteContext executeContext = null;
                // A null or non-BusinessModuleExecuteContext argument throws before OnExecute and
                // outside the inner handler.
                if (context != null && context is BusinessModuleExecuteContext)
                    executeContext = context as BusinessModuleExecuteContext;
                else
                    throw new InvalidOperationException("Invalid Context");

                //Sends request
                try
                {
                    OnExecute(executeContext);

                    var resultFields = new Dictionary<string, object>();
                    var executeResult = BusinessModuleExecuteResult.SUCCESS;

                    var client = new Top.Api.DefaultTopClient(
                        utils.GlobalParameters.TAOBAO_API_URL, "YOUR_APP_KEY", "YOUR_APP_SECRET");

                    var req = new SellercatsListGetRequest();

                    // A missing tb_nick becomes an empty string, and a non-string value becomes
                    // null through as; neither is checked before sending.
                    req.Nick = executeContext.CurrentParameters.GetValueOrDefault("tb_nick", string.Empty) as string;

                    SellercatsListGetResponse rsp = client.Execute(req, executeContext.CurrentParameters.GetValueOrDefault("tb_session", string.Empty) as string);
                    if (rsp.IsError)
                    {
                        executeResult = BusinessModuleExecuteResult.ERROR_STATUS;
                        // statusinfo joins ErrMsg and SubErrMsg with an underscore, and status
                        // joins the two codes the same way.
                        resultFields.Add("statusinfo", string.Format("{0}_{1}",rsp.ErrMsg,rsp.SubErrMsg));
                        resultFields.Add("status", string.Format("{0}_{1}", rsp.ErrCode, rsp.SubErrCode));
                    }
                    else
                        resultFields.Add("sellercats", rsp.SellerCats);

                    OnExecuted(executeContext, executeResult, resultFields);
                }
                catch (Exception ex)
                {
                    // The message carries the block type, module name and exception text alongside
                    // the exception itself.
                    OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), executeContext);
                }
            }
            catch (Exception ex)
            {

            }
        }
    }
}
