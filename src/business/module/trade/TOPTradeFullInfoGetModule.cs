/*
 * Fetches one Taobao trade through the TOP SDK's full-info request and returns it under the key
 * trade. Only the receiver's name, region, address, zip code, phone numbers and the buyer message
 * are requested. The trade id comes from the tid parameter and the session from tb_session. Errors
 * return the TOP error message and code, and no token reset check follows the call.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.utils;
using System;
using System.Collections.Generic;
using Top.Api;
using Top.Api.Request;
using Top.Api.Response;
using Top.Api.Domain;
namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    /// <summary>
    /// 指定交易明细详情获取TOP模块
    /// </summary>
    [BusinessModule(Name = "TOP_TRADE_GET", UserLevel =UserLevel.TAOBAO, Description ="将商品添加到淘宝店铺",BlockType=typeof(TradeBlock),AllowMultipleInstance=true)]
    public class TOPTradeFullInfoGetModule : BusinessModule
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

                    // A new client is built per call from the configured API URL and app
                    // credentials.
                    ITopClient client = new DefaultTopClient(GlobalParameters.TAOBAO_API_URL, "YOUR_TOP_APPKEY", "YOUR_TOP_APPSECRET");
                    TradeFullinfoGetRequest req = new TradeFullinfoGetRequest();
                    req.Fields = "receiver_name, receiver_state, receiver_city, receiver_district, receiver_address, receiver_zip, receiver_mobile, receiver_phone,buyer_message";
                    // tid must be a boxed long. A missing key gives 0L and so Tid 0, while a boxed
                    // int fails the unboxing cast and reaches OnException through the inner catch.
                    req.Tid = (long)cntx.CurrentParameters.GetValueOrDefault("tid", 0L);
                    TradeFullinfoGetResponse resp = client.Execute<TradeFullinfoGetResponse>(req, cntx.CurrentParameters.GetValueOrDefault("tb_session", string.Empty) as string);
                    if (resp.IsError)
                    {
                        result=BusinessModuleExecuteResult.ERROR_STATUS;
                        results.Add("statusinfo", resp.ErrMsg);
                        results.Add("status", resp.ErrCode);
                    }
                    else
                    {
                        // The SDK's Trade object goes into results directly, with no conversion to
                        // this app's models.
                        results.Add("trade", resp.Trade);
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
