/*
 * Wraps callback-style requests on GWAPIInterface as Solleren.IteratorTasks tasks, with one or two
 * extension methods per request. Each short overload passes a null progress to the fuller one. The
 * fuller one creates a fresh cancellation source, a cancellation-check action bound to it and an
 * optional progress reporter. It then builds the task from a delegate that forwards the request
 * arguments and the task's success callback to the matching interface method. ThrowOnError is
 * passed as the error callback, so an error the interface reports becomes a thrown RpcException,
 * and the cancellation source is stored on the returned task.
 */
namespace Solleren.Griffon.Network
{
	public static partial class GWAPIApiExtensions
	{
		/// <summary>
		/// Arguments reach the interface in a fixed order: the request fields, then the success
		/// callback, ThrowOnError, the cancellation check and the progress reporter. Every method
		/// below uses this same order.
		/// </summary>
		public static Solleren.IteratorTasks.Task<UpdateInvitationCodeResponse> UpdateInvitationCodeAsync(this GWAPIInterface api, string invitationCode, Solleren.IteratorTasks.IProgress<float> progress)
		{
    		// A new source is made for each call, so cancelling one returned task has no effect on
    		// the token of any other request.
    		var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    		// The lambda reads cts.Token each time it runs. A cancel made after the task was
    		// created is therefore still seen when the interface invokes this check.
    		System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			// With no progress the interface receives null rather than an empty delegate, so the
			// caller gets no progress reports at all.
			System.Action<float> report = (progress != null) ? (System.Action<float>)progress.Report : null;
			// The task supplies its own success callback as the lambda parameter, and the request
			// arguments reach the interface through the closure.
			var task = new Solleren.IteratorTasks.Task<UpdateInvitationCodeResponse>(success => api.UpdateInvitationCode(invitationCode, success, ThrowOnError, throwIfCancellationRequested, report));
            // This assignment is the only link between the returned task and the token that
            // throwIfCancellationRequested checks.
            task.Cancellation = cts;
            return task;
		}
		
		public static Solleren.IteratorTasks.Task<UpdateLeaderCharacterResponse> UpdateLeaderCharacterAsync(this GWAPIInterface api, int characterId)
		{
			// Same request as the progress overload, with progress null, so no progress is
			// reported.
			return UpdateLeaderCharacterAsync(api, characterId, null);
		}
		
		public static Solleren.IteratorTasks.Task<UpdateLeaderCharacterResponse> UpdateLeaderCharacterAsync(this GWAPIInterface api, int characterId, Solleren.IteratorTasks.IProgress<float> progress)
		{
    		var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    		System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			System.Action<float> report = (progress != null) ? (System.Action<float>)progress.Report : null;
			var task = new Solleren.IteratorTasks.Task<UpdateLeaderCharacterResponse>(success => api.UpdateLeaderCharacter(characterId, success, ThrowOnError, throwIfCancellationRequested, report));
            task.Cancellation = cts;
            return task;
		}
		
		public static Solleren.IteratorTasks.Task<UpdateScreenShotResponse> UpdateScreenShotAsync(this GWAPIInterface api, int angle, int equipHead, int equipBody, int equipAccessory1, int equipAccessory2)
		{
			// Forwards the angle and the four equipment values unchanged and in the same order,
			// with no progress reporting.
			return UpdateScreenShotAsync(api, angle, equipHead, equipBody, equipAccessory1, equipAccessory2, null);
		}
		
		public static Solleren.IteratorTasks.Task<UpdateScreenShotResponse> UpdateScreenShotAsync(this GWAPIInterface api, int angle, int equipHead, int equipBody, int equipAccessory1, int equipAccessory2, Solleren.IteratorTasks.IProgress<float> progress)
		{
    		var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    		System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			System.Action<float> report = (progress != null) ? (System.Action<float>)progress.Report : null;
			// The five ints go to UpdateScreenShot in the order they were received, ahead of the
			// four callbacks.
			var task = new Solleren.IteratorTasks.Task<UpdateScreenShotResponse>(success => api.UpdateScreenShot(angle, equipHead, equipBody, equipAccessory1, equipAccessory2, success, ThrowOnError, throwIfCancellationRequested, report));
            task.Cancellation = cts;
            return task;
		}
		
		public static Solleren.IteratorTasks.Task<UpdateSkillSlotResponse> UpdateSkillSlotAsync(this GWAPIInterface api, int? skillSlot1, int? skillSlot2, int? skillSlot3, int? skillSlot4)
		{
			// Each slot value, including null, is passed through untouched.
			return UpdateSkillSlotAsync(api, skillSlot1, skillSlot2, skillSlot3, skillSlot4, null);
		}
		
		public static Solleren.IteratorTasks.Task<UpdateSkillSlotResponse> UpdateSkillSlotAsync(this GWAPIInterface api, int? skillSlot1, int? skillSlot2, int? skillSlot3, int? skillSlot4, Solleren.IteratorTasks.IProgress<float> progress)
		{
    		var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    		System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			System.Action<float> report = (progress != null) ? (System.Action<float>)progress.Report : null;
			// Nullable slots are forwarded as they are, so a null slot reaches UpdateSkillSlot as
			// null and is not replaced by a default.
			var task = new Solleren.IteratorTasks.Task<UpdateSkillSlotResponse>(success => api.UpdateSkillSlot(skillSlot1, skillSlot2, skillSlot3, skillSlot4, success, ThrowOnError, throwIfCancellationRequested, report));
            task.Cancellation = cts;
            return task;
		}
		
		public static Solleren.IteratorTasks.Task<UpdateTutorialStateResponse> UpdateTutorialStateAsync(this GWAPIInterface api, int onceId)
		{
			return UpdateTutorialStateAsync(api, onceId, null);
		}
		
		public static Solleren.IteratorTasks.Task<UpdateTutorialStateResponse> UpdateTutorialStateAsync(this GWAPIInterface api, int onceId, Solleren.IteratorTasks.IProgress<float> progress)
		{
    		var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    		System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			System.Action<float> report = (progress != null) ? (System.Action<float>)progress.Report : null;
			// onceId is the only request field. Cancellation and progress handling are the same as
			// in the other methods.
			var task = new Solleren.IteratorTasks.Task<UpdateTutorialStateResponse>(success => api.UpdateTutorialState(onceId, success, ThrowOnError, throwIfCancellationRequested, report));
            task.Cancellation = cts;
            return task;
		}
		
		public static Solleren.IteratorTasks.Task<UpdateUserCommentResponse> UpdateUserCommentAsync(this GWAPIInterface api, string comment)
		{
			return UpdateUserCommentAsync(api, comment, null);
		}
		
		public static Solleren.IteratorTasks.Task<UpdateUserCommentResponse> UpdateUserCommentAsync(this GWAPIInterface api, string comment, Solleren.IteratorTasks.IProgress<float> progress)
		{
    		var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    		System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			System.Action<float> report = (progress != null) ? (System.Action<float>)progress.Report : null;
			// The comment string is handed over as given. Nothing here checks it for null or
			// empty.
			var task = new Solleren.IteratorTasks.Task<UpdateUserCommentResponse>(success => api.UpdateUserComment(comment, success, ThrowOnError, throwIfCancellationRequested, report));
            task.Cancellation = cts;
            return task;
		}
		
		public static Solleren.IteratorTasks.Task<UpdateUserNameResponse> UpdateUserNameAsync(this GWAPIInterface api, string name, string invitationCode)
		{
			// Keeps name before invitationCode, matching the progress overload's parameter order.
			return UpdateUserNameAsync(api, name, invitationCode, null);
		}
		
		public static Solleren.IteratorTasks.Task<UpdateUserNameResponse> UpdateUserNameAsync(this GWAPIInterface api, string name, string invitationCode, Solleren.IteratorTasks.IProgress<float> progress)
		{
    		var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    		System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			System.Action<float> report = (progress != null) ? (System.Action<float>)progress.Report : null;
			// Both strings are forwarded in the order UpdateUserName expects, name first, then
			// invitationCode.
			var task = new Solleren.IteratorTasks.Task<UpdateUserNameResponse>(success => api.UpdateUserName(name, invitationCode, success, ThrowOnError, throwIfCancellationRequested, report));
            task.Cancellation = cts;
            return task;
		}
		
		public static Solleren.IteratorTasks.Task<WarpToFriendResponse> WarpToFriendAsync(this GWAPIInterface api, int friendId)
		{
			return WarpToFriendAsync(api, friendId, null);
		}
		
		public static Solleren.IteratorTasks.Task<WarpToFriendResponse> WarpToFriendAsync(this GWAPIInterface api, int friendId, Solleren.IteratorTasks.IProgress<float> progress)
		{
    		var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    		System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			System.Action<float> report = (progress != null) ? (System.Action<float>)progress.Report : null;
			// friendId is captured by the closure and reaches WarpToFriend when the task runs the
			// delegate.
			var task = new Solleren.IteratorTasks.Task<WarpToFriendResponse>(success => api.WarpToFriend(friendId, success, ThrowOnError, throwIfCancellationRequested, report));
            task.Cancellation = cts;
            return task;
		}
		
		/// <summary>
		/// Its three string parameters match the error callback every interface call receives.
		/// Because it always throws, any reported error ends that request with an RpcException
		/// instead of returning to the interface.
		/// </summary>
		private static void ThrowOnError(string errorType, string message, string targetScene)
		{
			// The exception carries errorType, message and targetScene exactly as the interface
			// reported them.
			throw new RpcException(errorType, message, targetScene);
		}
	}
}
