/*
 * Changes the logged-on user's password. It applies the caller's parameters to an
 * UpdatePwdRequest, adds the context's user id and token, and runs the request against the current
 * config. Success passes the response fields to OnExecuted, and an error passes ERROR_STATUS with
 * the status description and code. Unlike the other app-server modules here, it does not check for
 * a token reset or run USER/LOGOUT afterwards.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;
using System.Collections.Generic;
namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 变更密码模块
    /// </summary>
    [BusinessModule(Name = "UPDATEPWD", UserLevel = UserLevel.LOGON, Description = "修改用户密码", BlockType = typeof(UserBlock))]
    public class UpdatePwdModule:BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext cntx = null;
                // Context validation sits outside the inner try, so a bad context never reaches
                // OnException.
                if (context != null && context is BusinessModuleExecuteContext)
                    cntx = context as BusinessModuleExecuteContext;
                else
                    throw new InvalidOperationException("Invalid Context");
                
                try
                {
                    OnExecute(cntx);
                    var results = new Dictionary<string, object>();
                    var result = BusinessModuleExecuteResult.SUCCESS;
                    var req = new UpdatePwdRequest();
                    req.AutoApply(cntx.CurrentParameters);
                    req.UserId = cntx.CurrentContext.UserId;
                    req.Token = cntx.CurrentContext.Token;
                    var resp = req.Execute(cntx.CurrentConfig);
                    if (resp.StatusInformation.IsError)
                    {
                        // The error keys statusinfo and status match the ones the other modules
                        // use for failures.
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                        results.Add("statusinfo", resp.StatusInformation.Description);
                        results.Add("status", resp.StatusInformation.StatusCode);
                    }
                    else
                        results = resp.Fields;
                    OnExecuted(cntx, result, results);
                }
                catch (Exception mex)
                {
                    OnException(mex, string.Format("Block {0} Module {1} occurred exception {2}", ModuleInfo.BlockType, ModuleInfo.Name, mex.Message), cntx);
                }
            }
            catch (Exception)
            {}
        }
    }
}
