/*
 * Runs the "REGIST" module that registers a new user at the NORMAL level. The request is built
 * only from the current parameters, with no user id or token, since no logged-on session is
 * assumed. It runs against the current config. On an error status, OnExecuted receives the status
 * description and code. On success, the engine is refreshed first and OnExecuted then receives an
 * empty field dictionary. There is no token-reset check here. Exceptions during the work go to
 * OnException, and the outer catch drops the rest.
 */
using System;
using System.Collections.Generic;

using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.protocol.request.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user {
    [BusinessModule(Name = "REGIST", UserLevel = UserLevel.NORMAL, Description = "新用户注册", BlockType = typeof(UserBlock))]
    public class RegistUserModule : BusinessModule {
        protected override void Execute(object context) {
            try {
                BusinessModuleExecuteContext executeContext = null;
                if (context != null && context is BusinessModuleExecuteContext) {
                    executeContext = (BusinessModuleExecuteContext)(context);
                } else {
                    // Thrown outside the inner try, so it is discarded by the outer catch rather
                    // than reported through OnException.
                    throw new InvalidOperationException("Invalid Context");
                }
                try {
                    this.OnExecute(executeContext);

                    IDictionary<string, object> resultFields = new Dictionary<string, object>();
                    BusinessModuleExecuteResult moduleResult = BusinessModuleExecuteResult.SUCCESS;

                    RegistUserRequest request = new RegistUserRequest();
                    // No UserId or Token is assigned, unlike the logged-on modules; the request
                    // carries only what AutoApply takes from the parameters.
                    request.AutoApply(executeContext.CurrentParameters);

                    RegistUserResponse response = request.Execute(executeContext.CurrentConfig);
                    if (response.StatusInformation.IsError) {
                        moduleResult = BusinessModuleExecuteResult.ERROR_STATUS;
                        resultFields.Add("statusinfo", response.StatusInformation.Description);
                        resultFields.Add("status", response.StatusInformation.StatusCode);
                    } else {
                        ///自动重新进入登陆状态
                        executeContext.CurrentEngine.RefreshEngine();
                    }
                    // On success resultFields is still the empty dictionary created above, and
                    // RefreshEngine has already run before this report.
                    this.OnExecuted(executeContext, moduleResult, resultFields);
                }
                catch (Exception ex) {
                    this.OnException(ex, string.Format("Block {0} Module {1} occurred exception {2}", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), executeContext);
                }
            }
            catch (Exception) {
            }
        }
    }
}
