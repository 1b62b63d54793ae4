/*
 * Publishes one new item through the Top.Api ItemAddRequest. Each field is read from the execute
 * context's current parameters, and the module reports either the returned item or the joined
 * error codes. Execute first checks that the context is a BusinessModuleExecuteContext and calls
 * OnExecute. It then sends the request with tb_session as the session and finishes with
 * OnExecuted, passing a status and a result dictionary. Any exception thrown after the context
 * check goes to OnException, tagged with the block type and module name.
 */
using System;
using System.Collections.Generic;

using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.business.block;
using Top.Api.Request;
using Top.Api.Response;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    /// <summary>
    /// Registered as TOP_ITEM_ADD for UserLevel.TAOBAO users under ShopBlock, with
    /// AllowMultipleInstance set to true.
    /// </summary>
    [BusinessModuleAttribute(Name = "TOP_ITEM_ADD", UserLevel = UserLevel.TAOBAO, Description = "将商品添加到淘宝店铺", BlockType = typeof(ShopBlock), AllowMultipleInstance = true)]
    public class TOPItemAddModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                //Check business module execute context
                BusinessModuleExecuteContext executeContext = null;
                // A null or wrongly typed context throws here, outside the inner try, so OnExecute
                // and OnException are never reached for it.
                if (context != null && context is BusinessModuleExecuteContext)
                    executeContext = context as BusinessModuleExecuteContext;
                else
                    throw new InvalidOperationException("Invalid Context");

                //Sends request
                try
                {
                    // OnExecute runs before the client and request are built, so it has already
                    // been called when a later parse or send throws.
                    OnExecute(executeContext);

                    var resultFields = new Dictionary<string, object>();
                    // The status starts as SUCCESS and changes only when the response reports
                    // IsError.
                    var executeResult = BusinessModuleExecuteResult.SUCCESS;
                    
                    var client = new Top.Api.DefaultTopClient(
                        utils.GlobalParameters.TAOBAO_API_URL, "YOUR_APP_KEY", "YOUR_APP_SECRET");

                    var req = new ItemAddRequest();

                    // With no tb_cid the default empty string makes long.Parse throw
                    // FormatException. A non-string value becomes null through as, and
                    // long.Parse(null) throws ArgumentNullException. Either exception goes to
                    // OnException, and OnExecuted is not called.
                    req.Cid = long.Parse(executeContext.CurrentParameters.GetValueOrDefault("tb_cid", string.Empty) as string);
                    // The as casts on this and the following string fields turn a value of any
                    // other type into null instead of throwing.
                    req.Props = executeContext.CurrentParameters.GetValueOrDefault("impprops", string.Empty) as string;
                    req.Title = executeContext.CurrentParameters.GetValueOrDefault("title", string.Empty) as string;
                    req.Desc = executeContext.CurrentParameters.GetValueOrDefault("desc", string.Empty) as string;
                    // "outprice" must be boxed as a double, or the cast throws; a missing price
                    // takes the default 1.0. "F" gives two decimals in the current culture, so
                    // 12.5 becomes "12.50".
                    req.Price = ((double)executeContext.CurrentParameters.GetValueOrDefault("outprice", 1d)).ToString("F");
                    req.LocationCity = executeContext.CurrentParameters.GetValueOrDefault("city", string.Empty) as string;
                    req.LocationState = executeContext.CurrentParameters.GetValueOrDefault("province", string.Empty) as string;
                    // num must be boxed as an int: a missing key gives 0, while a boxed long or a
                    // string makes this unboxing cast throw.
                    req.Num = (int)executeContext.CurrentParameters.GetValueOrDefault("num", 0);
                    req.PicPath = executeContext.CurrentParameters.GetValueOrDefault("image", string.Empty) as string;
                    req.ExpressFee = executeContext.CurrentParameters.GetValueOrDefault("express_fee", string.Empty) as string;
                    req.EmsFee = executeContext.CurrentParameters.GetValueOrDefault("ems_fee", string.Empty) as string;
                    req.PostFee = executeContext.CurrentParameters.GetValueOrDefault("post_fee", string.Empty) as string;
                    // StuffStatus and Type are constants and never come from the parameters.
                    req.StuffStatus = "new";
                    req.Type = "fixed";

                    // A missing tb_session key passes an empty string as Execute's session
                    // argument.
                    ItemAddResponse rsp = client.Execute(req,executeContext.CurrentParameters.GetValueOrDefault("tb_session", string.Empty) as string);
                    if (rsp.IsError)
                    {
                        executeResult = BusinessModuleExecuteResult.ERROR_STATUS;
                        // Both values join the top-level and sub values with an underscore. For
                        // example, ErrCode 15 with SubErrCode a.b gives status "15_a.b", and a
                        // null sub value leaves a trailing underscore such as "15_".
                        resultFields.Add("statusinfo", string.Format("{0}_{1}", rsp.ErrMsg, rsp.SubErrMsg));
                        resultFields.Add("status", string.Format("{0}_{1}", rsp.ErrCode, rsp.SubErrCode));
                    }
                    else
                        resultFields.Add("item", rsp.Item);

                    OnExecuted(executeContext, executeResult, resultFields);
                }
                catch (Exception ex)
                {
                    // executeContext is always set here, because the context check happens before
                    // this try block.
                    OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), executeContext);
                }
            }
            catch (Exception ex)
            {

            }
        }
    }
}
