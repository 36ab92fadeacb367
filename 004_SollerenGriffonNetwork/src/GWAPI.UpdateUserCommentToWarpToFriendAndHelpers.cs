/*
 * Sends three POST calls (profile comment, user rename, warp to a friend's channel) that share one
 * flow: build a JsonData argument object, re-yield each step of PostTextFromWww so the caller's
 * coroutine drives the request, and capture either the response text or the error text through the
 * two callbacks. A transport error goes straight to the error handler as RESTART. Response text
 * goes to ParseResponse, which parses the JSON, logs any debugMessage and lets HandleError route a
 * server rpcError. Only when no rpcError is found does it build the typed response, call success
 * and then RaiseResponded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using Solleren.Griffon;

namespace Solleren.Griffon.Network
{
    public partial class GWAPI : GWAPIInterface
    {
        /// <summary>
        /// プロフィールコメント更新
        /// </summary>
        public IEnumerator UpdateUserComment(
            string comment,
            System.Action<UpdateUserCommentResponse> success,
            RpcErrorHandler error,
            Action throwIfCancelRequested,
            Action<float> reportProgress)
        {
            
            var path = "/users/comment";

            var args = new JsonData();
            // The foreach must finish before jsonText or errorText is read below, because the
            // lambdas fill them only as the request completes.
            args["comment"] = comment;            string jsonText = null; string errorText = null; foreach (var step in PostTextFromWww(BaseUrl + path, true, args,             throwIfCancelRequested, 
            reportProgress, 
            x => { jsonText = x; }, 
            x => { errorText = x; })) { yield return step; }
// The fallback to ErrorHandler runs before both branches, so ParseResponse also receives a
// non-null handler. The URL, arguments and raw error text are appended only in debug builds;
// release builds show only DefaultErrorMessage.
if (error == null) { error = this.ErrorHandler; }if (errorText != null)
{
error(
RESTART, 
DefaultErrorMessage + (Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
}
else
{ ParseResponse("UpdateUserComment", jsonText, jsonData => new UpdateUserCommentResponse(
), success, error); }

        }
        /// <summary>
        /// ユーザーの名前を変更する
        /// </summary>
        /// <param name="name">名前</param>
        /// <param name="invitationCode">招待コード</param>
        /// <param name="success">APIに成功した場合のコールバック</param>
        /// <param name="error">APIに失敗した場合のコールバック</param>
        /// <param name="throwIfCancelRequested">キャンセルの時に内部で例外を投げるハンドラ</param>
        /// <param name="reportProgress">リクエストの進捗率を報告する</param>
        public IEnumerator UpdateUserName(
            string name,
            string invitationCode,
            System.Action<UpdateUserNameResponse> success,
            RpcErrorHandler error,
            Action throwIfCancelRequested,
            Action<float> reportProgress)
        {
            
            var path = "/users/update_name";

            var args = new JsonData();
            // invitation_code is added only when it is non-null, so a null code leaves the key out
            // of the request instead of sending a JSON null.
            args["name"] = name;if (invitationCode != null) { args["invitation_code"] = invitationCode; }            string jsonText = null; string errorText = null; foreach (var step in PostTextFromWww(BaseUrl + path, true, args,             throwIfCancelRequested, 
            reportProgress, 
            x => { jsonText = x; }, 
            x => { errorText = x; })) { yield return step; }
// On success, the parser reads the userInfo, stackeItemInfos, tutorialProgressions and inviteItem
// keys through GetValueOrDefault.
if (error == null) { error = this.ErrorHandler; }if (errorText != null)
{
error(
RESTART, 
DefaultErrorMessage + (Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
}
else
{ ParseResponse("UpdateUserName", jsonText, jsonData => new UpdateUserNameResponse {UserInfo = UserInfo.Create(jsonData.GetValueOrDefault("userInfo")), StackeItemInfos = StackedItemInfo.CreateList(jsonData.GetValueOrDefault("stackeItemInfos")), TutorialProgressions = TutorialProgression.CreateList(jsonData.GetValueOrDefault("tutorialProgressions")), InviteItem = InviteItem.Create(jsonData.GetValueOrDefault("inviteItem"))}, success, error); }

        }
        /// <summary>
        /// 指定したフレンドがいるチャンネルへワープする<br/>ワープできない条件は他にもある
        /// </summary>
        /// <param name="friendId">ワープしたいフレンドのID</param>
        /// <param name="success">APIに成功した場合のコールバック</param>
        /// <param name="error">APIに失敗した場合のコールバック</param>
        /// <param name="throwIfCancelRequested">キャンセルの時に内部で例外を投げるハンドラ</param>
        /// <param name="reportProgress">リクエストの進捗率を報告する</param>
        public IEnumerator WarpToFriend(
            int friendId,
            System.Action<WarpToFriendResponse> success,
            RpcErrorHandler error,
            Action throwIfCancelRequested,
            Action<float> reportProgress)
        {
            
            var path = "/friends/warp";

            var args = new JsonData();
            // friendId is stored as an int, so it is sent as a JSON number.
            args["friend_id"] = friendId;            string jsonText = null; string errorText = null; foreach (var step in PostTextFromWww(BaseUrl + path, true, args,             throwIfCancelRequested, 
            reportProgress, 
            x => { jsonText = x; }, 
            x => { errorText = x; })) { yield return step; }
if (error == null) { error = this.ErrorHandler; }if (errorText != null)
{
error(
RESTART, 
DefaultErrorMessage + (Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
}
else
{ ParseResponse("WarpToFriend", jsonText, jsonData => new WarpToFriendResponse {ChannelInfo = ChannelInfo.Create(jsonData.GetValueOrDefault("channelInfo"))}, success, error); }

        }

    /// <summary>
    /// Copies the list into a JSON array. For an empty list, Add then Clear leaves the JsonData
    /// typed as an array with no elements, so it serializes as [] rather than staying untyped.
    /// </summary>
    private static JsonData ToJson<T>(List<T> list)
    {
        var jsonData = new JsonData();
        var length = list.Count;
        if (length > 0)
        {
            foreach (var t in list)
            {
                jsonData.Add(t);
            }
        }
        else
        {
            jsonData.Add(0);
            jsonData.Clear();
        }

        return jsonData;
    }
    
    /// <summary>
    /// Raw text is logged before validation, so even unparsable responses appear in the log. Only
    /// JsonException is caught here; exceptions thrown by parser or success propagate to the
    /// caller.
    /// </summary>
    private void ParseResponse<T>(string methodName, string jsonText, Func<JsonData, T> parser, Action<T> success,
        RpcErrorHandler error)
    {
        Log(methodName + " responded " + jsonText);
        try
        {
            var jsonString = Validate(jsonText);
            var jsonData = JsonMapper.ToObject(jsonString);
            HandleDebugMessage(jsonData, Log);
            var hasError = HandleError(jsonData, error);
            // success runs before RaiseResponded, and neither runs when HandleError has already
            // reported an rpcError.
            if (!hasError)
            {
                success(parser(jsonData));
                RaiseResponded(jsonData);
            }
        }
        catch (JsonException)
        {
            // Parse failures are reported as RESTART with the raw text attached, and no
            // targetScene.
            error(RESTART, "Json parse Error\n" + jsonText, null);
        }
    }

    /// <summary>
    /// Returns true only when the rpcError object contains errorType. For example,
    /// {"rpcError":{"errorType":"X"}} calls error("X", "", null) and returns true, while
    /// {"rpcError":{}} returns false and is treated as a normal response.
    /// </summary>
    public static bool HandleError(JsonData jsonData, RpcErrorHandler error)
    {
        JsonData rpcError;
        if (!jsonData.TryGetValue("rpcError", out rpcError))
        {
            return false;
        }

        JsonData errorTypeData;
        if (!rpcError.TryGetValue("errorType", out errorTypeData))
        {
            return false;
        }

        var errorType = (string) errorTypeData;
        // message defaults to an empty string and targetScene to null when the server omits them.
        var message = string.Empty;
        JsonData messageData;
        if (rpcError.TryGetValue("message", out messageData))
        {
            message = (string) messageData;
        }

        JsonData targetSceneData;
        string targetScene = null;
        if (rpcError.TryGetValue("targetScene", out targetSceneData))
        {
            targetScene = (string) targetSceneData;
        }

        error(errorType, message, targetScene);
        return true;
    }

    /// <summary>
    /// Passes debugMessage to the logger when present; otherwise it does nothing.
    /// </summary>
    public static void HandleDebugMessage(JsonData jsonData, Action<string> logger)
    {
        JsonData debugMessage;
        if (jsonData.TryGetValue("debugMessage", out debugMessage))
        {
            logger((string) debugMessage);
        }
    }

    /// <summary>
    /// These helpers only widen an int through implicit conversion, so the returned nullable value
    /// always has a value.
    /// </summary>
    private static double? ToNullableDouble(int value)
    {
        return value;
    }

    private static double ToDouble(int value)
    {
        return value;
    }

    private static int? ToNullableInt(int value)
    {
        return value;
    }
    }
}
