/*
 * Turns typed game-message arguments into tagged object arrays and passes them to the inherited
 * Send of SenderBase. Each message kind has its own numeric identifier. Every message kind follows
 * one chain: the plain method supplies an empty callback to the callback overload, which boxes
 * each argument with a type tag, builds the payload array in parameter order and calls Send. The
 * Send-prefixed methods only forward to that chain. All but the last message kind also have an
 * overload that takes ready-made object arrays plus an element count and skips tag boxing. The
 * class keeps no state of its own; everything goes through the Connection given to the base
 * constructor.
 */
using Griffon;
using Griffon.Lorlavik;
using System;
#pragma warning disable
namespace Griffon.mission_protocol
{
    /// <summary>
    /// Server向けSender
	/// </summary>
	public partial class SenderServer : global::Griffon.Lorlavik.SenderBase
	{
	    /// <summary>
	    /// The connection goes straight to SenderBase and this class stores nothing, so every Send
	    /// below acts through whatever the base holds for that connection.
	    /// </summary>
	    public SenderServer(global::Griffon.Lorlavik.Connection conn) : base(conn) { }
		/// <summary>
		/// 送信関数
		/// </summary>
        public void exit_player(uint a_objectid)
        {
            // Supplies a do-nothing callback so that boxing and Send live in one overload only;
            // the discarded lambda parameters mirror that overload's (id, IAsyncResult, Exception)
            // shape.
            exit_player(a_objectid, (b_objectid, ar, e) => { });
        }
        /// <summary>
        /// 送信関数:コールバック付き
    	/// </summary>
        public void exit_player(uint a_objectid, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Casting the lambda and invoking it at once is the same as calling BoxerTags.Box with
            // the uint tag on a_objectid; the payload holds this one tagged element at index 0.
            var array = new object[]{
                ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_objectid)
            };
            // The first numeric argument marks this message kind and is repeated in its bulk
            // overload below; 210 and 1 are the same in every Send of this class. Send gets a
            // two-argument delegate, and this one re-attaches the original id so f sees
            // (a_objectid, IAsyncResult, Exception).
            Send(array, 41120455540793985UL, 210UL, 1UL, (a, e) => { f(a_objectid, a, e); });
        }
        /// <summary>
        /// simple送信
        /// </summary>
        public void Sendexit_player(uint a_objectid)
        {
            // Send-prefixed alias that takes the no-callback path, so anything reported on
            // completion is dropped.
            exit_player(a_objectid);
        }
        /// <summary>
        /// simple送信:コールバック付き
        /// </summary>
        public void Sendexit_player(uint a_objectid, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Same as the callback overload under the Send-prefixed name; f is passed through
            // unchanged.
            exit_player(a_objectid, f);
        }
        /// <summary>
        /// simple過剰送信
        /// </summary>
        public void Sendexit_player(object[] a_objectid, uint a_element_count)
        {
            // Takes the first a_element_count entries into a fresh array. For example, a source of
            // {7, 8, 9} with count 2 gives {7, 8}. Array.Copy throws when the source is null or
            // shorter than the count, and a count of 0 yields an empty array. Because the count is
            // a uint, the call binds to the long-length Array.Copy overload.
            var a_objectid_array = new object[a_element_count];Array.Copy(a_objectid, a_objectid_array, a_element_count);
            // The entries go into the payload exactly as the caller gave them, without BoxerTags
            // tagging, and the whole copied array becomes the payload's single element.
            var array = new object[]{
                a_objectid_array
            };
            // Uses the same identifier as the typed exit_player path, with an empty completion
            // delegate, so whatever Send passes to it is ignored.
            Send(array, 41120455540793985UL, 210UL, 1UL, (a, e) => { });
        }
        /// <summary>
        /// 送信関数
		/// </summary>
        public void update_privateflag_notify(uint a_objectid,uint[] a_privateflag)
        {
            // Two-field message. The empty callback's four parameters match (objectid,
            // privateflag, IAsyncResult, Exception).
            update_privateflag_notify(a_objectid,a_privateflag, (b_objectid,b_privateflag, ar, e) => { });
        }
        /// <summary>
        /// 送信関数:コールバック付き
    	/// </summary>
        public void update_privateflag_notify(uint a_objectid,uint[] a_privateflag, global::System.Action<uint,uint[], global::System.IAsyncResult, global::System.Exception> f)
        {
            // Field order is objectid, then privateflag. The flag array goes through Extend, which
            // turns the per-uint boxer into a function over uint[] as the cast requires, so the
            // whole array is one payload element at index 1.
            var array = new object[]{
                ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_objectid) ,
                ((Func<uint[], object>)(BoxerTags.Extend<uint>((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))))(a_privateflag) 
            };
            // f receives the same a_privateflag reference the caller passed in, not the boxed
            // form, so changes made to that array later are visible inside the callback.
            Send(array, 726302109580684297UL, 210UL, 1UL, (a, e) => { f(a_objectid,a_privateflag, a, e); });
        }
        /// <summary>
        /// simple送信
        /// </summary>
        public void Sendupdate_privateflag_notify(uint a_objectid,uint[] a_privateflag)
        {
            // Forwarder with no completion handling.
            update_privateflag_notify(a_objectid,a_privateflag);
        }
        /// <summary>
        /// simple送信:コールバック付き
        /// </summary>
        public void Sendupdate_privateflag_notify(uint a_objectid,uint[] a_privateflag, global::System.Action<uint,uint[], global::System.IAsyncResult, global::System.Exception> f)
        {
            // Forwarder that keeps the caller's callback.
            update_privateflag_notify(a_objectid,a_privateflag, f);
        }
        /// <summary>
        /// simple過剰送信
        /// </summary>
        public void Sendupdate_privateflag_notify(object[] a_objectid, object[] a_privateflag, uint a_element_count)
        {
            // Only the objectid column is copied here; privateflag gets its own copy further down.
            // Both arrays are read with the same a_element_count, so each must hold at least that
            // many entries or Array.Copy throws.
            var a_objectid_array = new object[a_element_count];Array.Copy(a_objectid, a_objectid_array, a_element_count);
            // The first payload carries only the object-id entries, untagged.
            var array = new object[]{
                a_objectid_array
            };
            // First of two Sends under the same identifier; the flag entries are not part of this
            // one.
            Send(array, 726302109580684297UL, 210UL, 1UL, (a, e) => { });
            // Second copy with the same count rules, taken from a_privateflag.
            var a_privateflag_array = new object[a_element_count];Array.Copy(a_privateflag, a_privateflag_array, a_element_count);
            var arraya_privateflag = new object[]{
                a_privateflag_array
            };
            // The flag column is handed to Send as a separate message after the id column, each
            // payload holding just one array, so ids and flags are not paired element by element
            // here.
            Send(arraya_privateflag, 726302109580684297UL, 210UL, 1UL, (a, e) => { });
        }
        /// <summary>
        /// 送信関数
		/// </summary>
        public void response_eventlocation_param(eventlocation[] a_eventloc)
        {
            // One-field message whose only argument is an array of eventlocation.
            response_eventlocation_param(a_eventloc, (b_eventloc, ar, e) => { });
        }
        /// <summary>
        /// 送信関数:コールバック付き
    	/// </summary>
        public void response_eventlocation_param(eventlocation[] a_eventloc, global::System.Action<eventlocation[], global::System.IAsyncResult, global::System.Exception> f)
        {
            // Each eventlocation is boxed with eventlocationExtensions.Box rather than
            // BoxerTags.Box, and Extend applies that across the array. A null array is handed to
            // the lifted function as it is, with no check here.
            var array = new object[]{
                ((Func<eventlocation[], object>)(BoxerTags.Extend<eventlocation>((Func<eventlocation, object>)(x => eventlocationExtensions.Box(BoxerTag<eventlocation>.Tag, x)))))(a_eventloc) 
            };
            // Identifier for the event-location response; the callback gets back the original
            // array reference alongside the IAsyncResult and Exception.
            Send(array, 741682882204822957UL, 210UL, 1UL, (a, e) => { f(a_eventloc, a, e); });
        }
        /// <summary>
        /// simple送信
        /// </summary>
        public void Sendresponse_eventlocation_param(eventlocation[] a_eventloc)
        {
            // No-callback alias.
            response_eventlocation_param(a_eventloc);
        }
        /// <summary>
        /// simple送信:コールバック付き
        /// </summary>
        public void Sendresponse_eventlocation_param(eventlocation[] a_eventloc, global::System.Action<eventlocation[], global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias passing f through.
            response_eventlocation_param(a_eventloc, f);
        }
        /// <summary>
        /// simple過剰送信
        /// </summary>
        public void Sendresponse_eventlocation_param(object[] a_eventloc, uint a_element_count)
        {
            // The entries are copied untouched, so an eventlocation given here never goes through
            // eventlocationExtensions.Box.
            var a_eventloc_array = new object[a_element_count];Array.Copy(a_eventloc, a_eventloc_array, a_element_count);
            var array = new object[]{
                a_eventloc_array
            };
            // Empty completion delegate; the copied array is sent under the event-location
            // identifier.
            Send(array, 741682882204822957UL, 210UL, 1UL, (a, e) => { });
        }
        /// <summary>
        /// 送信関数
		/// </summary>
        public void pvp_disconnectcharacter(uint a_disconnectobjectid)
        {
            // Same shape as exit_player but with its own identifier, so the two cannot be told
            // apart by argument type alone.
            pvp_disconnectcharacter(a_disconnectobjectid, (b_disconnectobjectid, ar, e) => { });
        }
        /// <summary>
        /// 送信関数:コールバック付き
    	/// </summary>
        public void pvp_disconnectcharacter(uint a_disconnectobjectid, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Single uint field, tagged with the uint tag.
            var array = new object[]{
                ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_disconnectobjectid)
            };
            // The completion delegate forwards a_disconnectobjectid back to f.
            Send(array, 870302432600627928UL, 210UL, 1UL, (a, e) => { f(a_disconnectobjectid, a, e); });
        }
        /// <summary>
        /// simple送信
        /// </summary>
        public void Sendpvp_disconnectcharacter(uint a_disconnectobjectid)
        {
            // Alias without callback.
            pvp_disconnectcharacter(a_disconnectobjectid);
        }
        /// <summary>
        /// simple送信:コールバック付き
        /// </summary>
        public void Sendpvp_disconnectcharacter(uint a_disconnectobjectid, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias with callback.
            pvp_disconnectcharacter(a_disconnectobjectid, f);
        }
        /// <summary>
        /// simple過剰送信
        /// </summary>
        public void Sendpvp_disconnectcharacter(object[] a_disconnectobjectid, uint a_element_count)
        {
            // Same copy rule: the source must hold at least a_element_count entries.
            var a_disconnectobjectid_array = new object[a_element_count];Array.Copy(a_disconnectobjectid, a_disconnectobjectid_array, a_element_count);
            var array = new object[]{
                a_disconnectobjectid_array
            };
            // The untagged array is sent under the disconnect identifier; completion is ignored.
            Send(array, 870302432600627928UL, 210UL, 1UL, (a, e) => { });
        }
        /// <summary>
        /// 送信関数
		/// </summary>
        public void pop_wisper(string a_fromname,string a_message)
        {
            // Two-string message. The empty callback discards both strings and the completion
            // values.
            pop_wisper(a_fromname,a_message, (b_fromname,b_message, ar, e) => { });
        }
        /// <summary>
        /// 送信関数:コールバック付き
    	/// </summary>
        public void pop_wisper(string a_fromname,string a_message, global::System.Action<string,string, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Both strings use the string tag, fromname at index 0 and message at 1. Nothing here
            // checks for null or length, so each reaches Box as given.
            var array = new object[]{
                ((Func<string, object>)(x => BoxerTags.Box(BoxerTag<string>.Tag, x)))(a_fromname) ,
                ((Func<string, object>)(x => BoxerTags.Box(BoxerTag<string>.Tag, x)))(a_message) 
            };
            // f gets back both original strings followed by the IAsyncResult and Exception from
            // Send.
            Send(array, 287070700799211648UL, 210UL, 1UL, (a, e) => { f(a_fromname,a_message, a, e); });
        }
        /// <summary>
        /// simple送信
        /// </summary>
        public void Sendpop_wisper(string a_fromname,string a_message)
        {
            // Alias without callback.
            pop_wisper(a_fromname,a_message);
        }
        /// <summary>
        /// simple送信:コールバック付き
        /// </summary>
        public void Sendpop_wisper(string a_fromname,string a_message, global::System.Action<string,string, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias with callback.
            pop_wisper(a_fromname,a_message, f);
        }
        /// <summary>
        /// simple過剰送信
        /// </summary>
        public void Sendpop_wisper(object[] a_fromname, object[] a_message, uint a_element_count)
        {
            // Copies the sender-name column alone; the text column is copied later with the same
            // count.
            var a_fromname_array = new object[a_element_count];Array.Copy(a_fromname, a_fromname_array, a_element_count);
            var array = new object[]{
                a_fromname_array
            };
            // Worked trace with count 2, names {"a","b"} and texts {"x","y"}: this Send carries
            // {{"a","b"}} and the one below carries {{"x","y"}}, both under the same identifier.
            Send(array, 287070700799211648UL, 210UL, 1UL, (a, e) => { });
            // The second copy uses the same a_element_count, so a_message must be at least as long
            // as that count too.
            var a_message_array = new object[a_element_count];Array.Copy(a_message, a_message_array, a_element_count);
            var arraya_message = new object[]{
                a_message_array
            };
            // Second Send for the text column; its completion is also ignored.
            Send(arraya_message, 287070700799211648UL, 210UL, 1UL, (a, e) => { });
        }
        /// <summary>
        /// 送信関数
		/// </summary>
        public void response_call_questhelp(uint a_result,uint a_lastcount)
        {
            // Two uint fields, result and lastcount, with an empty callback.
            response_call_questhelp(a_result,a_lastcount, (b_result,b_lastcount, ar, e) => { });
        }
        /// <summary>
        /// 送信関数:コールバック付き
    	/// </summary>
        public void response_call_questhelp(uint a_result,uint a_lastcount, global::System.Action<uint,uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // result sits at index 0 and lastcount at index 1, following the parameter list; both
            // use the uint tag.
            var array = new object[]{
                ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_result) ,
                ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_lastcount) 
            };
            // The completion delegate returns both original values to f.
            Send(array, 194644811840826872UL, 210UL, 1UL, (a, e) => { f(a_result,a_lastcount, a, e); });
        }
        /// <summary>
        /// simple送信
        /// </summary>
        public void Sendresponse_call_questhelp(uint a_result,uint a_lastcount)
        {
            // Alias without callback.
            response_call_questhelp(a_result,a_lastcount);
        }
        /// <summary>
        /// simple送信:コールバック付き
        /// </summary>
        public void Sendresponse_call_questhelp(uint a_result,uint a_lastcount, global::System.Action<uint,uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias with callback.
            response_call_questhelp(a_result,a_lastcount, f);
        }
        /// <summary>
        /// simple過剰送信
        /// </summary>
        public void Sendresponse_call_questhelp(object[] a_result, object[] a_lastcount, uint a_element_count)
        {
            // Copies the result column only.
            var a_result_array = new object[a_element_count];Array.Copy(a_result, a_result_array, a_element_count);
            var array = new object[]{
                a_result_array
            };
            // First Send carries just the result entries.
            Send(array, 194644811840826872UL, 210UL, 1UL, (a, e) => { });
            // lastcount is copied with the same count and the same length requirement.
            var a_lastcount_array = new object[a_element_count];Array.Copy(a_lastcount, a_lastcount_array, a_element_count);
            var arraya_lastcount = new object[]{
                a_lastcount_array
            };
            // lastcount goes out as its own payload under the same identifier.
            Send(arraya_lastcount, 194644811840826872UL, 210UL, 1UL, (a, e) => { });
        }
        /// <summary>
        /// 送信関数
		/// </summary>
        public void request_disconnection(uint a_mdoe)
        {
            // Single uint argument named a_mdoe, forwarded with an empty callback.
            request_disconnection(a_mdoe, (b_mdoe, ar, e) => { });
        }
        /// <summary>
        /// 送信関数:コールバック付き
    	/// </summary>
        public void request_disconnection(uint a_mdoe, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // a_mdoe is boxed with the uint tag as the only field.
            var array = new object[]{
                ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_mdoe)
            };
            // Disconnection-request identifier; the callback receives a_mdoe back.
            Send(array, 753222488468293342UL, 210UL, 1UL, (a, e) => { f(a_mdoe, a, e); });
        }
        /// <summary>
        /// simple送信
        /// </summary>
        public void Sendrequest_disconnection(uint a_mdoe)
        {
            // Alias without callback.
            request_disconnection(a_mdoe);
        }
        /// <summary>
        /// simple送信:コールバック付き
        /// </summary>
        public void Sendrequest_disconnection(uint a_mdoe, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias with callback.
            request_disconnection(a_mdoe, f);
        }
        /// <summary>
        /// simple過剰送信
        /// </summary>
        public void Sendrequest_disconnection(object[] a_mdoe, uint a_element_count)
        {
            // Same copy-by-count rule as the other bulk overloads.
            var a_mdoe_array = new object[a_element_count];Array.Copy(a_mdoe, a_mdoe_array, a_element_count);
            var array = new object[]{
                a_mdoe_array
            };
            // The untagged array is sent with the disconnection identifier.
            Send(array, 753222488468293342UL, 210UL, 1UL, (a, e) => { });
        }
        /// <summary>
        /// 送信関数
		/// </summary>
        public void response_stamina_information(stamina_struct[] a_stamina)
        {
            // Array of stamina_struct as the only field.
            response_stamina_information(a_stamina, (b_stamina, ar, e) => { });
        }
        /// <summary>
        /// 送信関数:コールバック付き
    	/// </summary>
        public void response_stamina_information(stamina_struct[] a_stamina, global::System.Action<stamina_struct[], global::System.IAsyncResult, global::System.Exception> f)
        {
            // Each element goes through stamina_structExtensions.Box, wrapped by Extend into one
            // function over the array, giving a single payload element.
            var array = new object[]{
                ((Func<stamina_struct[], object>)(BoxerTags.Extend<stamina_struct>((Func<stamina_struct, object>)(x => stamina_structExtensions.Box(BoxerTag<stamina_struct>.Tag, x)))))(a_stamina) 
            };
            // f receives the original stamina array reference.
            Send(array, 291447534308911915UL, 210UL, 1UL, (a, e) => { f(a_stamina, a, e); });
        }
        /// <summary>
        /// simple送信
        /// </summary>
        public void Sendresponse_stamina_information(stamina_struct[] a_stamina)
        {
            // Alias without callback.
            response_stamina_information(a_stamina);
        }
        /// <summary>
        /// simple送信:コールバック付き
        /// </summary>
        public void Sendresponse_stamina_information(stamina_struct[] a_stamina, global::System.Action<stamina_struct[], global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias with callback.
            response_stamina_information(a_stamina, f);
        }
        /// <summary>
        /// simple過剰送信
        /// </summary>
        public void Sendresponse_stamina_information(object[] a_stamina, uint a_element_count)
        {
            // The copied elements bypass stamina_structExtensions.Box.
            var a_stamina_array = new object[a_element_count];Array.Copy(a_stamina, a_stamina_array, a_element_count);
            var array = new object[]{
                a_stamina_array
            };
            // Sent under the stamina identifier with completion ignored.
            Send(array, 291447534308911915UL, 210UL, 1UL, (a, e) => { });
        }
        /// <summary>
        /// 送信関数
		/// </summary>
        public void call_critical_error(uint a_error_code)
        {
            // Single error code with an empty callback.
            call_critical_error(a_error_code, (b_error_code, ar, e) => { });
        }
        /// <summary>
        /// 送信関数:コールバック付き
    	/// </summary>
        public void call_critical_error(uint a_error_code, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // The error code is tagged as uint at index 0.
            var array = new object[]{
                ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_error_code)
            };
            // Critical-error identifier; the callback gets a_error_code back.
            Send(array, 688804996795260265UL, 210UL, 1UL, (a, e) => { f(a_error_code, a, e); });
        }
        /// <summary>
        /// simple送信
        /// </summary>
        public void Sendcall_critical_error(uint a_error_code)
        {
            // Alias without callback.
            call_critical_error(a_error_code);
        }
        /// <summary>
        /// simple送信:コールバック付き
        /// </summary>
        public void Sendcall_critical_error(uint a_error_code, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias with callback.
            call_critical_error(a_error_code, f);
        }
        /// <summary>
        /// simple過剰送信
        /// </summary>
        public void Sendcall_critical_error(object[] a_error_code, uint a_element_count)
        {
            // Copies the first a_element_count error entries.
            var a_error_code_array = new object[a_element_count];Array.Copy(a_error_code, a_error_code_array, a_element_count);
            var array = new object[]{
                a_error_code_array
            };
            // The copied array is sent untagged.
            Send(array, 688804996795260265UL, 210UL, 1UL, (a, e) => { });
        }
        /// <summary>
        /// 送信関数
		/// </summary>
        public void standbyroom_statuschange(uint a_nextroom_status)
        {
            // Single room-status value with an empty callback.
            standbyroom_statuschange(a_nextroom_status, (b_nextroom_status, ar, e) => { });
        }
        /// <summary>
        /// 送信関数:コールバック付き
    	/// </summary>
        public void standbyroom_statuschange(uint a_nextroom_status, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // The status is tagged as uint; no range check is made here.
            var array = new object[]{
                ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_nextroom_status)
            };
            // Standby-room identifier; the callback gets a_nextroom_status back.
            Send(array, 482876398026451026UL, 210UL, 1UL, (a, e) => { f(a_nextroom_status, a, e); });
        }
        /// <summary>
        /// simple送信
        /// </summary>
        public void Sendstandbyroom_statuschange(uint a_nextroom_status)
        {
            // Alias without callback.
            standbyroom_statuschange(a_nextroom_status);
        }
        /// <summary>
        /// simple送信:コールバック付き
        /// </summary>
        public void Sendstandbyroom_statuschange(uint a_nextroom_status, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias with callback.
            standbyroom_statuschange(a_nextroom_status, f);
        }
        /// <summary>
        /// simple過剰送信
        /// </summary>
        public void Sendstandbyroom_statuschange(object[] a_nextroom_status, uint a_element_count)
        {
            // Same copy rule; a count of 0 sends an empty inner array.
            var a_nextroom_status_array = new object[a_element_count];Array.Copy(a_nextroom_status, a_nextroom_status_array, a_element_count);
            var array = new object[]{
                a_nextroom_status_array
            };
            // The copied statuses are sent untagged.
            Send(array, 482876398026451026UL, 210UL, 1UL, (a, e) => { });
        }
        /// <summary>
        /// 送信関数
		/// </summary>
        public void add_abnormal_status_notify(abnormal_status_struct[] a_status)
        {
            // Array of abnormal_status_struct as the only field.
            add_abnormal_status_notify(a_status, (b_status, ar, e) => { });
        }
        /// <summary>
        /// 送信関数:コールバック付き
    	/// </summary>
        public void add_abnormal_status_notify(abnormal_status_struct[] a_status, global::System.Action<abnormal_status_struct[], global::System.IAsyncResult, global::System.Exception> f)
        {
            // abnormal_status_structExtensions.Box is applied per element through Extend, so the
            // array is a single payload element.
            var array = new object[]{
                ((Func<abnormal_status_struct[], object>)(BoxerTags.Extend<abnormal_status_struct>((Func<abnormal_status_struct, object>)(x => abnormal_status_structExtensions.Box(BoxerTag<abnormal_status_struct>.Tag, x)))))(a_status) 
            };
            // The callback gets the original status array reference.
            Send(array, 775113343680212271UL, 210UL, 1UL, (a, e) => { f(a_status, a, e); });
        }
        /// <summary>
        /// simple送信
        /// </summary>
        public void Sendadd_abnormal_status_notify(abnormal_status_struct[] a_status)
        {
            // Alias without callback.
            add_abnormal_status_notify(a_status);
        }
        /// <summary>
        /// simple送信:コールバック付き
        /// </summary>
        public void Sendadd_abnormal_status_notify(abnormal_status_struct[] a_status, global::System.Action<abnormal_status_struct[], global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias with callback.
            add_abnormal_status_notify(a_status, f);
        }
        /// <summary>
        /// simple過剰送信
        /// </summary>
        public void Sendadd_abnormal_status_notify(object[] a_status, uint a_element_count)
        {
            // The copied elements skip abnormal_status_structExtensions.Box.
            var a_status_array = new object[a_element_count];Array.Copy(a_status, a_status_array, a_element_count);
            var array = new object[]{
                a_status_array
            };
            // Sent under the abnormal-status identifier with completion ignored.
            Send(array, 775113343680212271UL, 210UL, 1UL, (a, e) => { });
        }
        /// <summary>
        /// 送信関数
		/// </summary>
        public void response_start_action(ulong a_starttime)
        {
            // The only 64-bit argument in the class.
            response_start_action(a_starttime, (b_starttime, ar, e) => { });
        }
        /// <summary>
        /// 送信関数:コールバック付き
    	/// </summary>
        public void response_start_action(ulong a_starttime, global::System.Action<ulong, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Uses the ulong tag rather than the uint tag, so the value is boxed at its full
            // 64-bit width.
            var array = new object[]{
                ((Func<ulong, object>)(x => BoxerTags.Box(BoxerTag<ulong>.Tag, x)))(a_starttime)
            };
            // The callback receives the original ulong back.
            Send(array, 703624098129034737UL, 210UL, 1UL, (a, e) => { f(a_starttime, a, e); });
        }
        /// <summary>
        /// simple送信
        /// </summary>
        public void Sendresponse_start_action(ulong a_starttime)
        {
            // Alias without callback.
            response_start_action(a_starttime);
        }
        /// <summary>
        /// simple送信:コールバック付き
        /// </summary>
        public void Sendresponse_start_action(ulong a_starttime, global::System.Action<ulong, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias with callback.
            response_start_action(a_starttime, f);
        }
        /// <summary>
        /// simple過剰送信
        /// </summary>
        public void Sendresponse_start_action(object[] a_starttime, uint a_element_count)
        {
            // Entries are copied as objects; whatever numeric type the caller boxed is sent as is.
            var a_starttime_array = new object[a_element_count];Array.Copy(a_starttime, a_starttime_array, a_element_count);
            var array = new object[]{
                a_starttime_array
            };
            // Sent under the start-action identifier.
            Send(array, 703624098129034737UL, 210UL, 1UL, (a, e) => { });
        }
        /// <summary>
        /// 送信関数
		/// </summary>
        public void response_change_teamside(uint a_result)
        {
            // Single result value with an empty callback.
            response_change_teamside(a_result, (b_result, ar, e) => { });
        }
        /// <summary>
        /// 送信関数:コールバック付き
    	/// </summary>
        public void response_change_teamside(uint a_result, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // result is tagged as uint at index 0.
            var array = new object[]{
                ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_result)
            };
            // Team-side identifier; f receives a_result back.
            Send(array, 438972677231381117UL, 210UL, 1UL, (a, e) => { f(a_result, a, e); });
        }
        /// <summary>
        /// simple送信
        /// </summary>
        public void Sendresponse_change_teamside(uint a_result)
        {
            // Alias without callback.
            response_change_teamside(a_result);
        }
        /// <summary>
        /// simple送信:コールバック付き
        /// </summary>
        public void Sendresponse_change_teamside(uint a_result, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias with callback.
            response_change_teamside(a_result, f);
        }
        /// <summary>
        /// simple過剰送信
        /// </summary>
        public void Sendresponse_change_teamside(object[] a_result, uint a_element_count)
        {
            // Copies the first a_element_count results.
            var a_result_array = new object[a_element_count];Array.Copy(a_result, a_result_array, a_element_count);
            var array = new object[]{
                a_result_array
            };
            // The copied results are sent untagged.
            Send(array, 438972677231381117UL, 210UL, 1UL, (a, e) => { });
        }
        /// <summary>
        /// 送信関数
		/// </summary>
        public void response_party_param(uint a_master,playerinformation[] a_partymembers)
        {
            // A master id plus an array of members, with an empty callback.
            response_party_param(a_master,a_partymembers, (b_master,b_partymembers, ar, e) => { });
        }
        /// <summary>
        /// 送信関数:コールバック付き
    	/// </summary>
        public void response_party_param(uint a_master,playerinformation[] a_partymembers, global::System.Action<uint,playerinformation[], global::System.IAsyncResult, global::System.Exception> f)
        {
            // Mixed payload: a_master uses the plain uint tag, and each playerinformation goes
            // through playerinformationExtensions.Box inside Extend, so the member array is one
            // element at index 1.
            var array = new object[]{
                ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_master) ,
                ((Func<playerinformation[], object>)(BoxerTags.Extend<playerinformation>((Func<playerinformation, object>)(x => playerinformationExtensions.Box(BoxerTag<playerinformation>.Tag, x)))))(a_partymembers) 
            };
            // Both the master id and the member array reference go back to f.
            Send(array, 23682080713470397UL, 210UL, 1UL, (a, e) => { f(a_master,a_partymembers, a, e); });
        }
        /// <summary>
        /// simple送信
        /// </summary>
        public void Sendresponse_party_param(uint a_master,playerinformation[] a_partymembers)
        {
            // Alias without callback.
            response_party_param(a_master,a_partymembers);
        }
        /// <summary>
        /// simple送信:コールバック付き
        /// </summary>
        public void Sendresponse_party_param(uint a_master,playerinformation[] a_partymembers, global::System.Action<uint,playerinformation[], global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias with callback.
            response_party_param(a_master,a_partymembers, f);
        }
        /// <summary>
        /// simple過剰送信
        /// </summary>
        public void Sendresponse_party_param(object[] a_master, object[] a_partymembers, uint a_element_count)
        {
            // Copies the master column only; the member column is copied next with the same count.
            var a_master_array = new object[a_element_count];Array.Copy(a_master, a_master_array, a_element_count);
            var array = new object[]{
                a_master_array
            };
            // First payload: master entries alone.
            Send(array, 23682080713470397UL, 210UL, 1UL, (a, e) => { });
            // Member entries are copied under the same length requirement.
            var a_partymembers_array = new object[a_element_count];Array.Copy(a_partymembers, a_partymembers_array, a_element_count);
            var arraya_partymembers = new object[]{
                a_partymembers_array
            };
            // The member column is handed to Send separately, after the master column, under the
            // same identifier.
            Send(arraya_partymembers, 23682080713470397UL, 210UL, 1UL, (a, e) => { });
        }
        /// <summary>
        /// 送信関数
		/// </summary>
        public void guildbattle_stage_initialize(uint a_objectid,uint a_selfteamid,uint a_onstageid,uint a_grade,uint a_guildbattlerank,teaminformation a_leftteam,teaminformation a_rightteam,eventlocation[] a_eventlocs,stage_information[] a_stageid,uint[] a_npcmasterids)
        {
            // Ten-field message; the empty callback discards all ten values and both completion
            // arguments.
            guildbattle_stage_initialize(a_objectid,a_selfteamid,a_onstageid,a_grade,a_guildbattlerank,a_leftteam,a_rightteam,a_eventlocs,a_stageid,a_npcmasterids, (b_objectid,b_selfteamid,b_onstageid,b_grade,b_guildbattlerank,b_leftteam,b_rightteam,b_eventlocs,b_stageid,b_npcmasterids, ar, e) => { });
        }
        /// <summary>
        /// 送信関数:コールバック付き
    	/// </summary>
        public void guildbattle_stage_initialize(uint a_objectid,uint a_selfteamid,uint a_onstageid,uint a_grade,uint a_guildbattlerank,teaminformation a_leftteam,teaminformation a_rightteam,eventlocation[] a_eventlocs,stage_information[] a_stageid,uint[] a_npcmasterids, global::System.Action<uint,uint,uint,uint,uint,teaminformation,teaminformation,eventlocation[],stage_information[],uint[], global::System.IAsyncResult, global::System.Exception> f)
        {
            // Ten elements in parameter order: five uints, two teaminformation values boxed one by
            // one, then three arrays each lifted by Extend with their element boxer. Changing this
            // order changes every index after the point of change.
            var array = new object[]{
                ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_objectid) ,
                ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_selfteamid) ,
                ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_onstageid) ,
                ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_grade) ,
                ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_guildbattlerank) ,
                ((Func<teaminformation, object>)(x => teaminformationExtensions.Box(BoxerTag<teaminformation>.Tag, x)))(a_leftteam) ,
                ((Func<teaminformation, object>)(x => teaminformationExtensions.Box(BoxerTag<teaminformation>.Tag, x)))(a_rightteam) ,
                ((Func<eventlocation[], object>)(BoxerTags.Extend<eventlocation>((Func<eventlocation, object>)(x => eventlocationExtensions.Box(BoxerTag<eventlocation>.Tag, x)))))(a_eventlocs) ,
                ((Func<stage_information[], object>)(BoxerTags.Extend<stage_information>((Func<stage_information, object>)(x => stage_informationExtensions.Box(BoxerTag<stage_information>.Tag, x)))))(a_stageid) ,
                ((Func<uint[], object>)(BoxerTags.Extend<uint>((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))))(a_npcmasterids) 
            };
            // f receives all ten original arguments, followed by the IAsyncResult and Exception.
            Send(array, 886512530531964190UL, 210UL, 1UL, (a, e) => { f(a_objectid,a_selfteamid,a_onstageid,a_grade,a_guildbattlerank,a_leftteam,a_rightteam,a_eventlocs,a_stageid,a_npcmasterids, a, e); });
        }
        /// <summary>
        /// simple送信
        /// </summary>
        public void Sendguildbattle_stage_initialize(uint a_objectid,uint a_selfteamid,uint a_onstageid,uint a_grade,uint a_guildbattlerank,teaminformation a_leftteam,teaminformation a_rightteam,eventlocation[] a_eventlocs,stage_information[] a_stageid,uint[] a_npcmasterids)
        {
            // This message has only the typed forms, with no bulk object-array overload.
            guildbattle_stage_initialize(a_objectid,a_selfteamid,a_onstageid,a_grade,a_guildbattlerank,a_leftteam,a_rightteam,a_eventlocs,a_stageid,a_npcmasterids);
        }
        /// <summary>
        /// simple送信:コールバック付き
        /// </summary>
        public void Sendguildbattle_stage_initialize(uint a_objectid,uint a_selfteamid,uint a_onstageid,uint a_grade,uint a_guildbattlerank,teaminformation a_leftteam,teaminformation a_rightteam,eventlocation[] a_eventlocs,stage_information[] a_stageid,uint[] a_npcmasterids, global::System.Action<uint,uint,uint,uint,uint,teaminformation,teaminformation,eventlocation[],stage_information[],uint[], global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias passing f through to the ten-argument overload.
            guildbattle_stage_initialize(a_objectid,a_selfteamid,a_onstageid,a_grade,a_guildbattlerank,a_leftteam,a_rightteam,a_eventlocs,a_stageid,a_npcmasterids, f);
        }
	}
}
#pragma warning restore
