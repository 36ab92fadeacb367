/*
 * Turns typed protocol calls into outbound messages on a Lorlavik connection. Each message has
 * four kinds of entry point. The first takes only the message arguments. The second also takes a
 * completion callback, boxes every argument and calls the inherited Send. The Send-prefixed
 * wrappers forward to those two. The object[] variant copies arrays the caller has built and sends
 * them without boxing. Scalar values are boxed with BoxerTags.Box, struct values with their own
 * Extensions.Box, and arrays with BoxerTags.Extend applied to the element boxer; the boxed values
 * go into an object[] in parameter order. Each Send call passes the message's ulong literal, then
 * 210UL and 1UL, then a lambda that hands the captured arguments, the IAsyncResult and the
 * Exception to the caller's callback. The class keeps no instance state of its own: every field is
 * a static delegate shared by all instances.
 */
using System;

using UnityEngine;
using Griffon.Lorlavik;

using GenericSender = Griffon.Lorlavik.SenderBase;

namespace Griffon { namespace mission_protocol
{

/// <summary>
/// Message sender for the mission protocol. It has one method group per message, all built on the
/// Send inherited from SenderBase, and it adds no instance fields.
/// </summary>
public class SenderClient : GenericSender {

  /// <summary>
  /// Hands the connection to SenderBase unchanged. Every Send call in this class then goes through
  /// whatever the base class stores for it.
  /// </summary>
  public SenderClient( Lorlavik.Connection conn ) : base( conn ) { }

/// <summary>
/// Default completion callback for the one-argument move overload. It ignores the array, the
/// IAsyncResult and the Exception, so a caller who needs to learn of a failed send must use the
/// overload that takes a callback.
/// </summary>
private static Action<
    move_struct[],
    IAsyncResult,
    Exception> move_cb0 = (a_movedata,
                        ar,
                        e) => { };
/// <summary>
/// Sends movement data with no completion handling. It routes through the callback overload with
/// the static no-op callback, so boxing and the Send call live in one place.
/// </summary>
public void move( move_struct[] a_movedata )
{
  move( a_movedata, move_cb0 );
}


/// <summary>
/// Per-element boxer for move_struct, created once at type initialization and shared by every
/// instance. It tags each value with BoxerTag&lt;move_struct&gt;.Tag through
/// move_structExtensions.Box rather than through BoxerTags.Box.
/// </summary>
private static Func<
    move_struct,
    object> move_box0 = (move_struct x) => move_structExtensions.Box(BoxerTag<move_struct>.Tag, x);
/// <summary>
/// Boxes the whole move_struct array and sends it as the only element of args. The completion
/// lambda captures the caller's array reference, so the callback later gets that same array back,
/// not its boxed form.
/// </summary>
public void move( move_struct[] a_movedata, Action<
    move_struct[],
    IAsyncResult,
    Exception> f )
{
    // BoxerTags.Extend lifts the single-element boxer so it can take the whole array in one call.
    // args then holds exactly one entry, which matches the one-parameter signature.
    var args = new object[] {
      BoxerTags.Extend(move_box0)(a_movedata),
    };
    // The ulong literal is repeated unchanged in the object[] overload below. 210UL and 1UL are
    // the same in every Send call in this class, so changing them in one place alone would set
    // this message apart from all the others.
    this.Send(
        args,
        833438695638698052ul,
        210UL,
        1UL,
        (a, e) => f(a_movedata, a, e));
}

/// <summary>
/// Send-prefixed alias that behaves exactly like move(a_movedata), ending on the no-op callback
/// path.
/// </summary>
public void Sendmove( move_struct[] a_movedata )
{
    this.move( a_movedata );
}

/// <summary>
/// Send-prefixed alias that passes the caller's callback unchanged to move.
/// </summary>
public void Sendmove( move_struct[] a_movedata, Action<
    move_struct[],
    IAsyncResult,
    Exception> f )
{
    this.move( a_movedata, f );
}

/// <summary>
/// Sends entries the caller has already boxed. Nothing goes through move_box0, and the no-op lambda
/// means neither completion nor failure is reported back.
/// </summary>
public void Sendmove( object[] a_movedata, uint a_element_count )
{
  // The new array is sized by a_element_count, not by the source length, so a longer source is
  // truncated. For example, a source of 5 with a count of 3 sends only the first three entries,
  // and a count of 0 sends an empty array.
  object[] new_a_movedata = new object[a_element_count];
  // A uint count selects the long-length Array.Copy overload. It throws ArgumentNullException for
  // a null source and ArgumentException when the count is larger than the source. The copy is
  // shallow: later changes to the caller's array slots do not reach the sent array, but element
  // objects are shared.
  Array.Copy( a_movedata, new_a_movedata, a_element_count );
  var args = new object[] {
      new_a_movedata,
    };
    // Passes the same ulong literal, 210UL and 1UL as the typed overload, so both entry points
    // give Send the same identifiers.
    this.Send(
        args,
        833438695638698052ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for request_eventlocation_param. It discards the stage value, the
/// IAsyncResult and the Exception.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_eventlocation_param_cb0 = (a_stage,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_stage with no completion handling by forwarding to the callback overload with the no-op
/// default.
/// </summary>
public void request_eventlocation_param( uint a_stage )
{
  request_eventlocation_param( a_stage, request_eventlocation_param_cb0 );
}


/// <summary>
/// Scalar boxer for the uint stage value. It uses the shared BoxerTags.Box with the uint tag
/// instead of a type-specific Extensions class.
/// </summary>
private static Func<
    uint,
    object> request_eventlocation_param_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_stage and sends it as the only argument. The caller's callback is wrapped so that it
/// gets the original unboxed uint together with the IAsyncResult and Exception from Send.
/// </summary>
public void request_eventlocation_param( uint a_stage, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_eventlocation_param_box0(a_stage),
    };
    // This message literal is reused unchanged by Sendrequest_eventlocation_param(object[], uint).
    this.Send(
        args,
        140460308443343364ul,
        210UL,
        1UL,
        (a, e) => f(a_stage, a, e));
}

public void Sendrequest_eventlocation_param( uint a_stage )
{
    this.request_eventlocation_param( a_stage );
}

public void Sendrequest_eventlocation_param( uint a_stage, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_eventlocation_param( a_stage, f );
}

/// <summary>
/// Takes a_stage as an object[] although the typed form takes a single uint, so the whole copied
/// array, not one boxed value, becomes args[0].
/// </summary>
public void Sendrequest_eventlocation_param( object[] a_stage, uint a_element_count )
{
  object[] new_a_stage = new object[a_element_count];
  // Throws if a_stage is null or shorter than a_element_count. A count of 1 with a one-element
  // source copies that single entry.
  Array.Copy( a_stage, new_a_stage, a_element_count );
  var args = new object[] {
      new_a_stage,
    };
    this.Send(
        args,
        140460308443343364ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for request_standbyroom_slotdetailupdate. The a_dummy value it receives
/// is ignored.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_standbyroom_slotdetailupdate_cb0 = (a_dummy,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_dummy with no completion handling by delegating to the callback overload.
/// </summary>
public void request_standbyroom_slotdetailupdate( uint a_dummy )
{
  request_standbyroom_slotdetailupdate( a_dummy, request_standbyroom_slotdetailupdate_cb0 );
}


/// <summary>
/// Boxer for the single uint argument, tagged with BoxerTag&lt;uint&gt;.Tag.
/// </summary>
private static Func<
    uint,
    object> request_standbyroom_slotdetailupdate_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Puts the boxed a_dummy into a one-slot args array and sends it. The callback gets a_dummy as it
/// was passed in, captured by the lambda.
/// </summary>
public void request_standbyroom_slotdetailupdate( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_standbyroom_slotdetailupdate_box0(a_dummy),
    };
    this.Send(
        args,
        1116623081920862418ul,
        210UL,
        1UL,
        (a, e) => f(a_dummy, a, e));
}

/// <summary>
/// Wrapper that keeps the no-callback path reachable under the Send-prefixed name.
/// </summary>
public void Sendrequest_standbyroom_slotdetailupdate( uint a_dummy )
{
    this.request_standbyroom_slotdetailupdate( a_dummy );
}

public void Sendrequest_standbyroom_slotdetailupdate( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_standbyroom_slotdetailupdate( a_dummy, f );
}

/// <summary>
/// Copy-and-send path for values that are already boxed. The no-op lambda drops any result from
/// Send.
/// </summary>
public void Sendrequest_standbyroom_slotdetailupdate( object[] a_dummy, uint a_element_count )
{
  object[] new_a_dummy = new object[a_element_count];
  // If a_element_count is larger than a_dummy.Length, this throws ArgumentException before any
  // Send happens, so nothing goes out.
  Array.Copy( a_dummy, new_a_dummy, a_element_count );
  var args = new object[] {
      new_a_dummy,
    };
    this.Send(
        args,
        1116623081920862418ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// Default no-op callback typed on uint[], because this message carries an array of slot types.
/// </summary>
private static Action<
    uint[],
    IAsyncResult,
    Exception> request_standbyroom_slottypechange_cb0 = (a_slottype,
                        ar,
                        e) => { };
/// <summary>
/// Sends the slot-type array with no completion handling.
/// </summary>
public void request_standbyroom_slottypechange( uint[] a_slottype )
{
  request_standbyroom_slottypechange( a_slottype, request_standbyroom_slottypechange_cb0 );
}


/// <summary>
/// Declared on a single uint although the message carries uint[]; BoxerTags.Extend below applies it
/// across the array.
/// </summary>
private static Func<
    uint,
    object> request_standbyroom_slottypechange_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Lifts the uint boxer over a_slottype with BoxerTags.Extend, sends the result as args[0], and
/// gives the caller's array reference back to the callback.
/// </summary>
public void request_standbyroom_slottypechange( uint[] a_slottype, Action<
    uint[],
    IAsyncResult,
    Exception> f )
{
    // Unlike the scalar messages, the boxer is not called directly here: Extend(box0) yields a
    // function that takes the whole uint[].
    var args = new object[] {
      BoxerTags.Extend(request_standbyroom_slottypechange_box0)(a_slottype),
    };
    this.Send(
        args,
        326542237966028529ul,
        210UL,
        1UL,
        (a, e) => f(a_slottype, a, e));
}

public void Sendrequest_standbyroom_slottypechange( uint[] a_slottype )
{
    this.request_standbyroom_slottypechange( a_slottype );
}

public void Sendrequest_standbyroom_slottypechange( uint[] a_slottype, Action<
    uint[],
    IAsyncResult,
    Exception> f )
{
    this.request_standbyroom_slottypechange( a_slottype, f );
}

/// <summary>
/// Sends an object[] of slot types built by the caller. The elements go out as given, without the
/// uint tag that the typed path adds.
/// </summary>
public void Sendrequest_standbyroom_slottypechange( object[] a_slottype, uint a_element_count )
{
  object[] new_a_slottype = new object[a_element_count];
  // Copies the first a_element_count entries. With a source of 4 and a count of 2, only indices 0
  // and 1 are sent.
  Array.Copy( a_slottype, new_a_slottype, a_element_count );
  var args = new object[] {
      new_a_slottype,
    };
    this.Send(
        args,
        326542237966028529ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for request_party_param. It receives the object id along with the
/// IAsyncResult and Exception.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_party_param_cb0 = (a_objectid,
                        ar,
                        e) => { };
public void request_party_param( uint a_objectid )
{
  // Uses the static no-op callback, so this call never reports completion to its caller.
  request_party_param( a_objectid, request_party_param_cb0 );
}


private static Func<
    uint,
    object> request_party_param_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_objectid as a uint and sends it alone. The wrapping lambda restores the original
/// a_objectid for the caller's callback.
/// </summary>
public void request_party_param( uint a_objectid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_party_param_box0(a_objectid),
    };
    // Same ulong literal as the object[] overload of Sendrequest_party_param below.
    this.Send(
        args,
        838541348870437010ul,
        210UL,
        1UL,
        (a, e) => f(a_objectid, a, e));
}

/// <summary>
/// Send-prefixed alias for the no-callback path.
/// </summary>
public void Sendrequest_party_param( uint a_objectid )
{
    this.request_party_param( a_objectid );
}

public void Sendrequest_party_param( uint a_objectid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_party_param( a_objectid, f );
}

/// <summary>
/// Raw-array variant: copies a_element_count entries of a_objectid and sends the copy as the only
/// argument, with no callback.
/// </summary>
public void Sendrequest_party_param( object[] a_objectid, uint a_element_count )
{
  object[] new_a_objectid = new object[a_element_count];
  // Throws on a null source or on a count larger than its length.
  Array.Copy( a_objectid, new_a_objectid, a_element_count );
  var args = new object[] {
      new_a_objectid,
    };
    this.Send(
        args,
        838541348870437010ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives the requested room status, the IAsyncResult and the
/// Exception.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_room_statuschange_cb0 = (a_nextroom_status,
                        ar,
                        e) => { };
/// <summary>
/// Sends the next room status with no completion handler.
/// </summary>
public void request_room_statuschange( uint a_nextroom_status )
{
  request_room_statuschange( a_nextroom_status, request_room_statuschange_cb0 );
}


private static Func<
    uint,
    object> request_room_statuschange_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_nextroom_status through request_room_statuschange_box0 and sends it. The callback gets
/// the unboxed uint captured at call time, not a value read back from Send.
/// </summary>
public void request_room_statuschange( uint a_nextroom_status, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_room_statuschange_box0(a_nextroom_status),
    };
    this.Send(
        args,
        699295643924935942ul,
        210UL,
        1UL,
        (a, e) => f(a_nextroom_status, a, e));
}

public void Sendrequest_room_statuschange( uint a_nextroom_status )
{
    this.request_room_statuschange( a_nextroom_status );
}

/// <summary>
/// Callback-taking alias; the callback it is given reaches the wrapper lambda unchanged.
/// </summary>
public void Sendrequest_room_statuschange( uint a_nextroom_status, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_room_statuschange( a_nextroom_status, f );
}

/// <summary>
/// Raw-array form. The copy keeps later edits to a_nextroom_status slots out of the sent array.
/// </summary>
public void Sendrequest_room_statuschange( object[] a_nextroom_status, uint a_element_count )
{
  object[] new_a_nextroom_status = new object[a_element_count];
  // The count is a uint, so it can never be negative; a count that is too large throws
  // ArgumentException.
  Array.Copy( a_nextroom_status, new_a_nextroom_status, a_element_count );
  var args = new object[] {
      new_a_nextroom_status,
    };
    this.Send(
        args,
        699295643924935942ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback typed on string for the debug command message.
/// </summary>
private static Action<
    string,
    IAsyncResult,
    Exception> ex_debug_command_cb0 = (a_debugmessage,
                        ar,
                        e) => { };
/// <summary>
/// Sends the debug message text with no completion handling.
/// </summary>
public void ex_debug_command( string a_debugmessage )
{
  ex_debug_command( a_debugmessage, ex_debug_command_cb0 );
}


/// <summary>
/// String boxer using BoxerTag&lt;string&gt;.Tag; how a null string is handled is decided inside
/// BoxerTags.Box.
/// </summary>
private static Func<
    string,
    object> ex_debug_command_box0 = (string x) => BoxerTags.Box(BoxerTag<string>.Tag, x);
/// <summary>
/// Boxes a_debugmessage and sends it. The caller's callback gets the same string reference back.
/// </summary>
public void ex_debug_command( string a_debugmessage, Action<
    string,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      ex_debug_command_box0(a_debugmessage),
    };
    this.Send(
        args,
        56462725279940215ul,
        210UL,
        1UL,
        (a, e) => f(a_debugmessage, a, e));
}

public void Sendex_debug_command( string a_debugmessage )
{
    this.ex_debug_command( a_debugmessage );
}

public void Sendex_debug_command( string a_debugmessage, Action<
    string,
    IAsyncResult,
    Exception> f )
{
    this.ex_debug_command( a_debugmessage, f );
}

/// <summary>
/// Raw-array form for debug messages. The entries are sent without the string tag, and no
/// completion is reported.
/// </summary>
public void Sendex_debug_command( object[] a_debugmessage, uint a_element_count )
{
  object[] new_a_debugmessage = new object[a_element_count];
  // Shallow copy: the string elements are shared references and cannot change because strings are
  // immutable, while the array slots themselves are independent.
  Array.Copy( a_debugmessage, new_a_debugmessage, a_element_count );
  var args = new object[] {
      new_a_debugmessage,
    };
    this.Send(
        args,
        56462725279940215ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for request_standbyroom_updateinformation.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_standbyroom_updateinformation_cb0 = (a_dummy,
                        ar,
                        e) => { };
/// <summary>
/// Sends without a callback by routing a_dummy through the callback overload with the no-op
/// default.
/// </summary>
public void request_standbyroom_updateinformation( uint a_dummy )
{
  request_standbyroom_updateinformation( a_dummy, request_standbyroom_updateinformation_cb0 );
}


private static Func<
    uint,
    object> request_standbyroom_updateinformation_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Puts one boxed uint in args. The wrapping lambda places the captured a_dummy ahead of the
/// IAsyncResult and Exception.
/// </summary>
public void request_standbyroom_updateinformation( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_standbyroom_updateinformation_box0(a_dummy),
    };
    this.Send(
        args,
        1037008940726997754ul,
        210UL,
        1UL,
        (a, e) => f(a_dummy, a, e));
}

/// <summary>
/// Send-prefixed alias for the no-callback path.
/// </summary>
public void Sendrequest_standbyroom_updateinformation( uint a_dummy )
{
    this.request_standbyroom_updateinformation( a_dummy );
}

public void Sendrequest_standbyroom_updateinformation( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_standbyroom_updateinformation( a_dummy, f );
}

/// <summary>
/// Copy-and-send path with the same message literal and no callback.
/// </summary>
public void Sendrequest_standbyroom_updateinformation( object[] a_dummy, uint a_element_count )
{
  object[] new_a_dummy = new object[a_element_count];
  // Throws before sending if a_dummy is null or shorter than a_element_count.
  Array.Copy( a_dummy, new_a_dummy, a_element_count );
  var args = new object[] {
      new_a_dummy,
    };
    this.Send(
        args,
        1037008940726997754ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback typed on equip_item_struct[] for sell requests.
/// </summary>
private static Action<
    equip_item_struct[],
    IAsyncResult,
    Exception> request_sell_result_item_cb0 = (a_sell_equip_item,
                        ar,
                        e) => { };
/// <summary>
/// Sends the items to sell with no completion handling.
/// </summary>
public void request_sell_result_item( equip_item_struct[] a_sell_equip_item )
{
  request_sell_result_item( a_sell_equip_item, request_sell_result_item_cb0 );
}


/// <summary>
/// Element boxer that calls equip_item_structExtensions.Box with the struct's tag; it is held
/// statically and shared by all instances.
/// </summary>
private static Func<
    equip_item_struct,
    object> request_sell_result_item_box0 = (equip_item_struct x) => equip_item_structExtensions.Box(BoxerTag<equip_item_struct>.Tag, x);
/// <summary>
/// Boxes the item array element by element through Extend and sends it as args[0]. The callback
/// gets the original array reference, so any changes the caller makes to it before completion are
/// seen there.
/// </summary>
public void request_sell_result_item( equip_item_struct[] a_sell_equip_item, Action<
    equip_item_struct[],
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      BoxerTags.Extend(request_sell_result_item_box0)(a_sell_equip_item),
    };
    this.Send(
        args,
        601757908860248135ul,
        210UL,
        1UL,
        (a, e) => f(a_sell_equip_item, a, e));
}

public void Sendrequest_sell_result_item( equip_item_struct[] a_sell_equip_item )
{
    this.request_sell_result_item( a_sell_equip_item );
}

/// <summary>
/// Callback-taking alias that forwards both arguments unchanged.
/// </summary>
public void Sendrequest_sell_result_item( equip_item_struct[] a_sell_equip_item, Action<
    equip_item_struct[],
    IAsyncResult,
    Exception> f )
{
    this.request_sell_result_item( a_sell_equip_item, f );
}

/// <summary>
/// Path for items that are already boxed: the entries skip equip_item_structExtensions.Box and are
/// sent as the caller supplied them.
/// </summary>
public void Sendrequest_sell_result_item( object[] a_sell_equip_item, uint a_element_count )
{
  object[] new_a_sell_equip_item = new object[a_element_count];
  // For a source of 10 items, a count of 10 copies them all, while a count of 11 throws
  // ArgumentException.
  Array.Copy( a_sell_equip_item, new_a_sell_equip_item, a_element_count );
  var args = new object[] {
      new_a_sell_equip_item,
    };
    this.Send(
        args,
        601757908860248135ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for request_change_teamside.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_change_teamside_cb0 = (a_changeteamside,
                        ar,
                        e) => { };
/// <summary>
/// Sends the team-side change with no completion handling.
/// </summary>
public void request_change_teamside( uint a_changeteamside )
{
  request_change_teamside( a_changeteamside, request_change_teamside_cb0 );
}


private static Func<
    uint,
    object> request_change_teamside_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_changeteamside as a uint and passes the caller's callback on through a closure over that
/// value.
/// </summary>
public void request_change_teamside( uint a_changeteamside, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_change_teamside_box0(a_changeteamside),
    };
    this.Send(
        args,
        835040160534240130ul,
        210UL,
        1UL,
        (a, e) => f(a_changeteamside, a, e));
}

public void Sendrequest_change_teamside( uint a_changeteamside )
{
    this.request_change_teamside( a_changeteamside );
}

public void Sendrequest_change_teamside( uint a_changeteamside, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_change_teamside( a_changeteamside, f );
}

/// <summary>
/// Raw-array form of the team-side change, with the same message literal and no callback.
/// </summary>
public void Sendrequest_change_teamside( object[] a_changeteamside, uint a_element_count )
{
  object[] new_a_changeteamside = new object[a_element_count];
  // Copies only a_element_count entries into a new array.
  Array.Copy( a_changeteamside, new_a_changeteamside, a_element_count );
  var args = new object[] {
      new_a_changeteamside,
    };
    this.Send(
        args,
        835040160534240130ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback typed on hate_struct[].
/// </summary>
private static Action<
    hate_struct[],
    IAsyncResult,
    Exception> update_hate_cb0 = (a_hates,
                        ar,
                        e) => { };
/// <summary>
/// Sends hate entries with no completion handling.
/// </summary>
public void update_hate( hate_struct[] a_hates )
{
  update_hate( a_hates, update_hate_cb0 );
}


/// <summary>
/// Element boxer that uses hate_structExtensions.Box with the hate_struct tag.
/// </summary>
private static Func<
    hate_struct,
    object> update_hate_box0 = (hate_struct x) => hate_structExtensions.Box(BoxerTag<hate_struct>.Tag, x);
/// <summary>
/// Extends the element boxer over a_hates, sends the result alone, and returns the original array
/// to the callback.
/// </summary>
public void update_hate( hate_struct[] a_hates, Action<
    hate_struct[],
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      BoxerTags.Extend(update_hate_box0)(a_hates),
    };
    this.Send(
        args,
        585662951742275375ul,
        210UL,
        1UL,
        (a, e) => f(a_hates, a, e));
}

public void Sendupdate_hate( hate_struct[] a_hates )
{
    this.update_hate( a_hates );
}

public void Sendupdate_hate( hate_struct[] a_hates, Action<
    hate_struct[],
    IAsyncResult,
    Exception> f )
{
    this.update_hate( a_hates, f );
}

/// <summary>
/// Copies entries that are already boxed and sends them with a no-op completion.
/// </summary>
public void Sendupdate_hate( object[] a_hates, uint a_element_count )
{
  object[] new_a_hates = new object[a_element_count];
  // A count of 0 sends an empty array after a zero-length copy, but a null a_hates still throws
  // ArgumentNullException even then.
  Array.Copy( a_hates, new_a_hates, a_element_count );
  var args = new object[] {
      new_a_hates,
    };
    this.Send(
        args,
        585662951742275375ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback with one slot per message parameter, in declaration order, followed by
/// IAsyncResult and Exception.
/// </summary>
private static Action<
    uint,
    uint,
    generate_npcdata_struct[],
    IAsyncResult,
    Exception> request_generate_npc_cb0 = (a_parentobjectid,
                        a_parentprocessing,
                        a_generate_npc,
                        ar,
                        e) => { };
/// <summary>
/// Sends an NPC generation request with no completion handling.
/// </summary>
public void request_generate_npc( uint a_parentobjectid, uint a_parentprocessing, generate_npcdata_struct[] a_generate_npc )
{
  request_generate_npc( a_parentobjectid, a_parentprocessing, a_generate_npc, request_generate_npc_cb0 );
}


/// <summary>
/// Boxer for a_parentobjectid. box1 below has an identical body but is a separate field, so each
/// argument position has its own delegate.
/// </summary>
private static Func<
    uint,
    object> request_generate_npc_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
private static Func<
    uint,
    object> request_generate_npc_box1 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Element boxer for generate_npcdata_struct, applied to the a_generate_npc array through Extend.
/// </summary>
private static Func<
    generate_npcdata_struct,
    object> request_generate_npc_box2 = (generate_npcdata_struct x) => generate_npcdata_structExtensions.Box(BoxerTag<generate_npcdata_struct>.Tag, x);
/// <summary>
/// Builds a three-slot args array in parameter order (two boxed uints, then the boxed array) and
/// sends it. The callback receives all three captured values.
/// </summary>
public void request_generate_npc( uint a_parentobjectid, uint a_parentprocessing, generate_npcdata_struct[] a_generate_npc, Action<
    uint,
    uint,
    generate_npcdata_struct[],
    IAsyncResult,
    Exception> f )
{
    // Positions in args follow the parameters: index 0 is the parent object id, index 1 the parent
    // processing value, index 2 the boxed NPC array.
    var args = new object[] {
      request_generate_npc_box0(a_parentobjectid),
      request_generate_npc_box1(a_parentprocessing),
      BoxerTags.Extend(request_generate_npc_box2)(a_generate_npc),
    };
    this.Send(
        args,
        926935388821073926ul,
        210UL,
        1UL,
        (a, e) => f(a_parentobjectid, a_parentprocessing, a_generate_npc, a, e));
}

public void Sendrequest_generate_npc( uint a_parentobjectid, uint a_parentprocessing, generate_npcdata_struct[] a_generate_npc )
{
    this.request_generate_npc( a_parentobjectid, a_parentprocessing, a_generate_npc );
}

/// <summary>
/// Callback-taking alias; all three arguments and the callback pass through unchanged.
/// </summary>
public void Sendrequest_generate_npc( uint a_parentobjectid, uint a_parentprocessing, generate_npcdata_struct[] a_generate_npc, Action<
    uint,
    uint,
    generate_npcdata_struct[],
    IAsyncResult,
    Exception> f )
{
    this.request_generate_npc( a_parentobjectid, a_parentprocessing, a_generate_npc, f );
}

/// <summary>
/// Raw-array variant that takes one object[] per parameter and a shared count. Every parameter
/// array is cut to the same a_element_count, and all three copies go out in one Send.
/// </summary>
public void Sendrequest_generate_npc( object[] a_parentobjectid, object[] a_parentprocessing, object[] a_generate_npc, uint a_element_count )
{
  // Each source must hold at least a_element_count entries. With a count of 2, a two-element
  // a_parentobjectid copies fine, but a one-element a_generate_npc throws at its own copy, after
  // the first two copies and before Send.
  object[] new_a_parentobjectid = new object[a_element_count];
  Array.Copy( a_parentobjectid, new_a_parentobjectid, a_element_count );
  object[] new_a_parentprocessing = new object[a_element_count];
  Array.Copy( a_parentprocessing, new_a_parentprocessing, a_element_count );
  object[] new_a_generate_npc = new object[a_element_count];
  Array.Copy( a_generate_npc, new_a_generate_npc, a_element_count );
  // args holds the three copied arrays, one per parameter, in declaration order.
  var args = new object[] {
      new_a_parentobjectid,
      new_a_parentprocessing,
      new_a_generate_npc,
    };
    this.Send(
        args,
        926935388821073926ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives the proposed host object id.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> standbyroom_request_hostchange_cb0 = (a_newhostobjectid,
                        ar,
                        e) => { };
/// <summary>
/// Sends the host-change request with no completion handling.
/// </summary>
public void standbyroom_request_hostchange( uint a_newhostobjectid )
{
  standbyroom_request_hostchange( a_newhostobjectid, standbyroom_request_hostchange_cb0 );
}


private static Func<
    uint,
    object> standbyroom_request_hostchange_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_newhostobjectid and wraps the caller's callback so that it sees the id that was
/// requested.
/// </summary>
public void standbyroom_request_hostchange( uint a_newhostobjectid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      standbyroom_request_hostchange_box0(a_newhostobjectid),
    };
    this.Send(
        args,
        476936556991152142ul,
        210UL,
        1UL,
        (a, e) => f(a_newhostobjectid, a, e));
}

public void Sendstandbyroom_request_hostchange( uint a_newhostobjectid )
{
    this.standbyroom_request_hostchange( a_newhostobjectid );
}

public void Sendstandbyroom_request_hostchange( uint a_newhostobjectid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.standbyroom_request_hostchange( a_newhostobjectid, f );
}

/// <summary>
/// Raw-array host change; completion is discarded.
/// </summary>
public void Sendstandbyroom_request_hostchange( object[] a_newhostobjectid, uint a_element_count )
{
  object[] new_a_newhostobjectid = new object[a_element_count];
  // Throws if the source is null or shorter than the count.
  Array.Copy( a_newhostobjectid, new_a_newhostobjectid, a_element_count );
  var args = new object[] {
      new_a_newhostobjectid,
    };
    this.Send(
        args,
        476936556991152142ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for use_continuecoin.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> use_continuecoin_cb0 = (a_targetobjectid,
                        ar,
                        e) => { };
/// <summary>
/// Sends the target object id with no completion handling.
/// </summary>
public void use_continuecoin( uint a_targetobjectid )
{
  use_continuecoin( a_targetobjectid, use_continuecoin_cb0 );
}


private static Func<
    uint,
    object> use_continuecoin_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_targetobjectid as a uint and sends it alone; the callback gets that id back.
/// </summary>
public void use_continuecoin( uint a_targetobjectid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      use_continuecoin_box0(a_targetobjectid),
    };
    this.Send(
        args,
        1060371473948221063ul,
        210UL,
        1UL,
        (a, e) => f(a_targetobjectid, a, e));
}

public void Senduse_continuecoin( uint a_targetobjectid )
{
    this.use_continuecoin( a_targetobjectid );
}

public void Senduse_continuecoin( uint a_targetobjectid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.use_continuecoin( a_targetobjectid, f );
}

/// <summary>
/// Copies the ids that are already boxed and sends them with a no-op completion.
/// </summary>
public void Senduse_continuecoin( object[] a_targetobjectid, uint a_element_count )
{
  object[] new_a_targetobjectid = new object[a_element_count];
  // A count equal to the source length copies everything; any larger count throws.
  Array.Copy( a_targetobjectid, new_a_targetobjectid, a_element_count );
  var args = new object[] {
      new_a_targetobjectid,
    };
    this.Send(
        args,
        1060371473948221063ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives the answer value.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> response_instantparty_invite_recv_cb0 = (a_answer,
                        ar,
                        e) => { };
/// <summary>
/// Sends the invitation answer with no completion handling.
/// </summary>
public void response_instantparty_invite_recv( uint a_answer )
{
  response_instantparty_invite_recv( a_answer, response_instantparty_invite_recv_cb0 );
}


private static Func<
    uint,
    object> response_instantparty_invite_recv_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_answer and sends it. The callback gets a_answer as it was passed in, taken from the
/// closure rather than from anything Send returns.
/// </summary>
public void response_instantparty_invite_recv( uint a_answer, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      response_instantparty_invite_recv_box0(a_answer),
    };
    this.Send(
        args,
        670236743878566274ul,
        210UL,
        1UL,
        (a, e) => f(a_answer, a, e));
}

public void Sendresponse_instantparty_invite_recv( uint a_answer )
{
    this.response_instantparty_invite_recv( a_answer );
}

public void Sendresponse_instantparty_invite_recv( uint a_answer, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.response_instantparty_invite_recv( a_answer, f );
}

/// <summary>
/// Raw-array answer path with no callback.
/// </summary>
public void Sendresponse_instantparty_invite_recv( object[] a_answer, uint a_element_count )
{
  object[] new_a_answer = new object[a_element_count];
  // The copy is limited to a_element_count entries.
  Array.Copy( a_answer, new_a_answer, a_element_count );
  var args = new object[] {
      new_a_answer,
    };
    this.Send(
        args,
        670236743878566274ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback with two ulong slots, for a_sv_time and a_cl_time.
/// </summary>
private static Action<
    ulong,
    ulong,
    IAsyncResult,
    Exception> pong_up_cb0 = (a_sv_time,
                        a_cl_time,
                        ar,
                        e) => { };
/// <summary>
/// Sends both times with no completion handling.
/// </summary>
public void pong_up( ulong a_sv_time, ulong a_cl_time )
{
  pong_up( a_sv_time, a_cl_time, pong_up_cb0 );
}


/// <summary>
/// Two identical ulong boxers, one per argument position, both tagged with
/// BoxerTag&lt;ulong&gt;.Tag.
/// </summary>
private static Func<
    ulong,
    object> pong_up_box0 = (ulong x) => BoxerTags.Box(BoxerTag<ulong>.Tag, x);
private static Func<
    ulong,
    object> pong_up_box1 = (ulong x) => BoxerTags.Box(BoxerTag<ulong>.Tag, x);
/// <summary>
/// Boxes a_sv_time and then a_cl_time into args in that order and sends them together; the callback
/// gets both original ulongs.
/// </summary>
public void pong_up( ulong a_sv_time, ulong a_cl_time, Action<
    ulong,
    ulong,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      pong_up_box0(a_sv_time),
      pong_up_box1(a_cl_time),
    };
    this.Send(
        args,
        617032935559938086ul,
        210UL,
        1UL,
        (a, e) => f(a_sv_time, a_cl_time, a, e));
}

public void Sendpong_up( ulong a_sv_time, ulong a_cl_time )
{
    this.pong_up( a_sv_time, a_cl_time );
}

public void Sendpong_up( ulong a_sv_time, ulong a_cl_time, Action<
    ulong,
    ulong,
    IAsyncResult,
    Exception> f )
{
    this.pong_up( a_sv_time, a_cl_time, f );
}

/// <summary>
/// Raw-array form that copies both time arrays to the same length and sends them in one call,
/// matching the two-slot layout of the typed overload.
/// </summary>
public void Sendpong_up( object[] a_sv_time, object[] a_cl_time, uint a_element_count )
{
  object[] new_a_sv_time = new object[a_element_count];
  // Both copies use a_element_count. If a_sv_time has 3 entries and a_cl_time has 2, a count of 3
  // throws at the second copy after the first has succeeded, so nothing is sent.
  Array.Copy( a_sv_time, new_a_sv_time, a_element_count );
  object[] new_a_cl_time = new object[a_element_count];
  Array.Copy( a_cl_time, new_a_cl_time, a_element_count );
  var args = new object[] {
      new_a_sv_time,
      new_a_cl_time,
    };
    this.Send(
        args,
        617032935559938086ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives the stage id.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> stage_move_end_cb0 = (a_stageid,
                        ar,
                        e) => { };
/// <summary>
/// Sends the stage id with no completion handling.
/// </summary>
public void stage_move_end( uint a_stageid )
{
  stage_move_end( a_stageid, stage_move_end_cb0 );
}


private static Func<
    uint,
    object> stage_move_end_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_stageid and sends it alone, with the caller's callback wrapped to include the id.
/// </summary>
public void stage_move_end( uint a_stageid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      stage_move_end_box0(a_stageid),
    };
    this.Send(
        args,
        571539687552346249ul,
        210UL,
        1UL,
        (a, e) => f(a_stageid, a, e));
}

public void Sendstage_move_end( uint a_stageid )
{
    this.stage_move_end( a_stageid );
}

public void Sendstage_move_end( uint a_stageid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.stage_move_end( a_stageid, f );
}

/// <summary>
/// Raw-array stage id path; no completion is reported.
/// </summary>
public void Sendstage_move_end( object[] a_stageid, uint a_element_count )
{
  object[] new_a_stageid = new object[a_element_count];
  // Throws for a null source or for a count larger than its length.
  Array.Copy( a_stageid, new_a_stageid, a_element_count );
  var args = new object[] {
      new_a_stageid,
    };
    this.Send(
        args,
        571539687552346249ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback with slots for a_onstageid, a_uid and a_eventid.
/// </summary>
private static Action<
    uint,
    uint,
    uint,
    IAsyncResult,
    Exception> request_eventrect_touch_cb0 = (a_onstageid,
                        a_uid,
                        a_eventid,
                        ar,
                        e) => { };
/// <summary>
/// Sends the touch request with no completion handling.
/// </summary>
public void request_eventrect_touch( uint a_onstageid, uint a_uid, uint a_eventid )
{
  request_eventrect_touch( a_onstageid, a_uid, a_eventid, request_eventrect_touch_cb0 );
}


/// <summary>
/// The first of three identical uint boxers, one per argument slot.
/// </summary>
private static Func<
    uint,
    object> request_eventrect_touch_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
private static Func<
    uint,
    object> request_eventrect_touch_box1 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
private static Func<
    uint,
    object> request_eventrect_touch_box2 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes three uints into args in parameter order and sends them in one call; the callback gets all
/// three captured values.
/// </summary>
public void request_eventrect_touch( uint a_onstageid, uint a_uid, uint a_eventid, Action<
    uint,
    uint,
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_eventrect_touch_box0(a_onstageid),
      request_eventrect_touch_box1(a_uid),
      request_eventrect_touch_box2(a_eventid),
    };
    this.Send(
        args,
        121484108340857897ul,
        210UL,
        1UL,
        (a, e) => f(a_onstageid, a_uid, a_eventid, a, e));
}

/// <summary>
/// Send-prefixed alias for the three-argument, no-callback path.
/// </summary>
public void Sendrequest_eventrect_touch( uint a_onstageid, uint a_uid, uint a_eventid )
{
    this.request_eventrect_touch( a_onstageid, a_uid, a_eventid );
}

public void Sendrequest_eventrect_touch( uint a_onstageid, uint a_uid, uint a_eventid, Action<
    uint,
    uint,
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_eventrect_touch( a_onstageid, a_uid, a_eventid, f );
}

/// <summary>
/// Takes one object[] per parameter with a shared count, and copies each of them to that length.
/// </summary>
public void Sendrequest_eventrect_touch( object[] a_onstageid, object[] a_uid, object[] a_eventid, uint a_element_count )
{
  object[] new_a_onstageid = new object[a_element_count];
  // The a_onstageid copy runs first, so a null or short a_onstageid throws before any Send.
  Array.Copy( a_onstageid, new_a_onstageid, a_element_count );
  var args = new object[] {
      new_a_onstageid,
    };
    this.Send(
        args,
        121484108340857897ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_uid = new object[a_element_count];
  // Copies a_uid to the same count. The same null and length rules apply, but they are checked at
  // this point rather than on entry.
  Array.Copy( a_uid, new_a_uid, a_element_count );
  var args1 = new object[] {
      new_a_uid,
    };
    this.Send(
        args1,
        121484108340857897ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_eventid = new object[a_element_count];
  // Copies a_eventid under the same count, and throws on the same conditions.
  Array.Copy( a_eventid, new_a_eventid, a_element_count );
  var args2 = new object[] {
      new_a_eventid,
    };
    this.Send(
        args2,
        121484108340857897ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for request_change_npcjoinmode.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_change_npcjoinmode_cb0 = (a_change_npcjoin,
                        ar,
                        e) => { };
/// <summary>
/// Sends the new mode with no completion handling.
/// </summary>
public void request_change_npcjoinmode( uint a_change_npcjoin )
{
  request_change_npcjoinmode( a_change_npcjoin, request_change_npcjoinmode_cb0 );
}


private static Func<
    uint,
    object> request_change_npcjoinmode_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_change_npcjoin and sends it alone; the callback gets the original value.
/// </summary>
public void request_change_npcjoinmode( uint a_change_npcjoin, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_change_npcjoinmode_box0(a_change_npcjoin),
    };
    this.Send(
        args,
        1117366549682423204ul,
        210UL,
        1UL,
        (a, e) => f(a_change_npcjoin, a, e));
}

public void Sendrequest_change_npcjoinmode( uint a_change_npcjoin )
{
    this.request_change_npcjoinmode( a_change_npcjoin );
}

public void Sendrequest_change_npcjoinmode( uint a_change_npcjoin, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_change_npcjoinmode( a_change_npcjoin, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendrequest_change_npcjoinmode( object[] a_change_npcjoin, uint a_element_count )
{
  object[] new_a_change_npcjoin = new object[a_element_count];
  // The copy is limited to a_element_count entries.
  Array.Copy( a_change_npcjoin, new_a_change_npcjoin, a_element_count );
  var args = new object[] {
      new_a_change_npcjoin,
    };
    this.Send(
        args,
        1117366549682423204ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback typed on condition_status_struct[]. sub_condition and add_condition use
/// the same element type with different message literals.
/// </summary>
private static Action<
    condition_status_struct[],
    IAsyncResult,
    Exception> update_condition_cb0 = (a_status,
                        ar,
                        e) => { };
/// <summary>
/// Sends condition entries with no completion handling.
/// </summary>
public void update_condition( condition_status_struct[] a_status )
{
  update_condition( a_status, update_condition_cb0 );
}


/// <summary>
/// Element boxer through condition_status_structExtensions.Box. sub_condition_box0 and
/// add_condition_box0 are separate fields with the same body.
/// </summary>
private static Func<
    condition_status_struct,
    object> update_condition_box0 = (condition_status_struct x) => condition_status_structExtensions.Box(BoxerTag<condition_status_struct>.Tag, x);
/// <summary>
/// Extends the boxer over a_status and sends the result as args[0].
/// </summary>
public void update_condition( condition_status_struct[] a_status, Action<
    condition_status_struct[],
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      BoxerTags.Extend(update_condition_box0)(a_status),
    };
    this.Send(
        args,
        1057139699923231349ul,
        210UL,
        1UL,
        (a, e) => f(a_status, a, e));
}

public void Sendupdate_condition( condition_status_struct[] a_status )
{
    this.update_condition( a_status );
}

public void Sendupdate_condition( condition_status_struct[] a_status, Action<
    condition_status_struct[],
    IAsyncResult,
    Exception> f )
{
    this.update_condition( a_status, f );
}

/// <summary>
/// Condition entries that are already boxed, copied and sent without a callback.
/// </summary>
public void Sendupdate_condition( object[] a_status, uint a_element_count )
{
  object[] new_a_status = new object[a_element_count];
  // Throws on a null source or one that is too short.
  Array.Copy( a_status, new_a_status, a_element_count );
  var args = new object[] {
      new_a_status,
    };
    this.Send(
        args,
        1057139699923231349ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback with the same shape as request_generate_npc's, carrying a parent
/// character object id in the first slot.
/// </summary>
private static Action<
    uint,
    uint,
    generate_npcdata_struct[],
    IAsyncResult,
    Exception> request_generate_characters_npc_cb0 = (a_parentcharacterobjectid,
                        a_parentprocessing,
                        a_generate_npc,
                        ar,
                        e) => { };
/// <summary>
/// Sends with no completion handling, through the static default.
/// </summary>
public void request_generate_characters_npc( uint a_parentcharacterobjectid, uint a_parentprocessing, generate_npcdata_struct[] a_generate_npc )
{
  request_generate_characters_npc( a_parentcharacterobjectid, a_parentprocessing, a_generate_npc, request_generate_characters_npc_cb0 );
}


private static Func<
    uint,
    object> request_generate_characters_npc_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
private static Func<
    uint,
    object> request_generate_characters_npc_box1 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Same generate_npcdata_struct element boxer shape as request_generate_npc_box2, kept as its own
/// field.
/// </summary>
private static Func<
    generate_npcdata_struct,
    object> request_generate_characters_npc_box2 = (generate_npcdata_struct x) => generate_npcdata_structExtensions.Box(BoxerTag<generate_npcdata_struct>.Tag, x);
/// <summary>
/// Puts two boxed uints and the extended NPC array into args in parameter order, and sends them
/// under this message's own literal, which differs from request_generate_npc's.
/// </summary>
public void request_generate_characters_npc( uint a_parentcharacterobjectid, uint a_parentprocessing, generate_npcdata_struct[] a_generate_npc, Action<
    uint,
    uint,
    generate_npcdata_struct[],
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_generate_characters_npc_box0(a_parentcharacterobjectid),
      request_generate_characters_npc_box1(a_parentprocessing),
      BoxerTags.Extend(request_generate_characters_npc_box2)(a_generate_npc),
    };
    this.Send(
        args,
        565125155610233244ul,
        210UL,
        1UL,
        (a, e) => f(a_parentcharacterobjectid, a_parentprocessing, a_generate_npc, a, e));
}

public void Sendrequest_generate_characters_npc( uint a_parentcharacterobjectid, uint a_parentprocessing, generate_npcdata_struct[] a_generate_npc )
{
    this.request_generate_characters_npc( a_parentcharacterobjectid, a_parentprocessing, a_generate_npc );
}

public void Sendrequest_generate_characters_npc( uint a_parentcharacterobjectid, uint a_parentprocessing, generate_npcdata_struct[] a_generate_npc, Action<
    uint,
    uint,
    generate_npcdata_struct[],
    IAsyncResult,
    Exception> f )
{
    this.request_generate_characters_npc( a_parentcharacterobjectid, a_parentprocessing, a_generate_npc, f );
}

/// <summary>
/// Raw-array form with one object[] per parameter and a shared count.
/// </summary>
public void Sendrequest_generate_characters_npc( object[] a_parentcharacterobjectid, object[] a_parentprocessing, object[] a_generate_npc, uint a_element_count )
{
  object[] new_a_parentcharacterobjectid = new object[a_element_count];
  // First copy; throws for a null or short a_parentcharacterobjectid.
  Array.Copy( a_parentcharacterobjectid, new_a_parentcharacterobjectid, a_element_count );
  var args = new object[] {
      new_a_parentcharacterobjectid,
    };
    this.Send(
        args,
        565125155610233244ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_parentprocessing = new object[a_element_count];
  // a_parentprocessing must also hold at least a_element_count entries.
  Array.Copy( a_parentprocessing, new_a_parentprocessing, a_element_count );
  var args1 = new object[] {
      new_a_parentprocessing,
    };
    this.Send(
        args1,
        565125155610233244ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_generate_npc = new object[a_element_count];
  // a_generate_npc is copied under the same count.
  Array.Copy( a_generate_npc, new_a_generate_npc, a_element_count );
  var args2 = new object[] {
      new_a_generate_npc,
    };
    this.Send(
        args2,
        565125155610233244ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for request_join_chatroom_guildmember.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_join_chatroom_guildmember_cb0 = (a_dummy,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_dummy with no completion handling.
/// </summary>
public void request_join_chatroom_guildmember( uint a_dummy )
{
  request_join_chatroom_guildmember( a_dummy, request_join_chatroom_guildmember_cb0 );
}


private static Func<
    uint,
    object> request_join_chatroom_guildmember_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_dummy as a uint and sends it; the callback gets the captured value.
/// </summary>
public void request_join_chatroom_guildmember( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_join_chatroom_guildmember_box0(a_dummy),
    };
    this.Send(
        args,
        977997971255260415ul,
        210UL,
        1UL,
        (a, e) => f(a_dummy, a, e));
}

public void Sendrequest_join_chatroom_guildmember( uint a_dummy )
{
    this.request_join_chatroom_guildmember( a_dummy );
}

public void Sendrequest_join_chatroom_guildmember( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_join_chatroom_guildmember( a_dummy, f );
}

/// <summary>
/// Raw-array variant with no callback.
/// </summary>
public void Sendrequest_join_chatroom_guildmember( object[] a_dummy, uint a_element_count )
{
  object[] new_a_dummy = new object[a_element_count];
  // The copy is limited to the count.
  Array.Copy( a_dummy, new_a_dummy, a_element_count );
  var args = new object[] {
      new_a_dummy,
    };
    this.Send(
        args,
        977997971255260415ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for end_standbyroom_initialize.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> end_standbyroom_initialize_cb0 = (a_dummy,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_dummy with no completion handling.
/// </summary>
public void end_standbyroom_initialize( uint a_dummy )
{
  end_standbyroom_initialize( a_dummy, end_standbyroom_initialize_cb0 );
}


private static Func<
    uint,
    object> end_standbyroom_initialize_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Puts one boxed uint in args and sends it, with a wrapper around the caller's callback.
/// </summary>
public void end_standbyroom_initialize( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      end_standbyroom_initialize_box0(a_dummy),
    };
    this.Send(
        args,
        726344182056245110ul,
        210UL,
        1UL,
        (a, e) => f(a_dummy, a, e));
}

public void Sendend_standbyroom_initialize( uint a_dummy )
{
    this.end_standbyroom_initialize( a_dummy );
}

public void Sendend_standbyroom_initialize( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.end_standbyroom_initialize( a_dummy, f );
}

/// <summary>
/// Raw-array variant with the same literal and no callback.
/// </summary>
public void Sendend_standbyroom_initialize( object[] a_dummy, uint a_element_count )
{
  object[] new_a_dummy = new object[a_element_count];
  // Throws on a null or short input.
  Array.Copy( a_dummy, new_a_dummy, a_element_count );
  var args = new object[] {
      new_a_dummy,
    };
    this.Send(
        args,
        726344182056245110ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives the object id and the vector2_xz position.
/// </summary>
private static Action<
    uint,
    vector2_xz,
    IAsyncResult,
    Exception> homing_cb0 = (a_objectid,
                        a_position,
                        ar,
                        e) => { };
/// <summary>
/// Sends a homing target with no completion handling.
/// </summary>
public void homing( uint a_objectid, vector2_xz a_position )
{
  homing( a_objectid, a_position, homing_cb0 );
}


private static Func<
    uint,
    object> homing_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Position boxer through vector2_xzExtensions.Box with the vector2_xz tag. It is applied to a
/// single value, not to an array.
/// </summary>
private static Func<
    vector2_xz,
    object> homing_box1 = (vector2_xz x) => vector2_xzExtensions.Box(BoxerTag<vector2_xz>.Tag, x);
/// <summary>
/// Boxes the uint id and the position into a two-slot args array and sends it; the callback gets
/// both captured arguments.
/// </summary>
public void homing( uint a_objectid, vector2_xz a_position, Action<
    uint,
    vector2_xz,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      homing_box0(a_objectid),
      homing_box1(a_position),
    };
    this.Send(
        args,
        878312635878718414ul,
        210UL,
        1UL,
        (a, e) => f(a_objectid, a_position, a, e));
}

public void Sendhoming( uint a_objectid, vector2_xz a_position )
{
    this.homing( a_objectid, a_position );
}

public void Sendhoming( uint a_objectid, vector2_xz a_position, Action<
    uint,
    vector2_xz,
    IAsyncResult,
    Exception> f )
{
    this.homing( a_objectid, a_position, f );
}

/// <summary>
/// Raw-array form that copies ids and positions to the same count and sends both copies together.
/// </summary>
public void Sendhoming( object[] a_objectid, object[] a_position, uint a_element_count )
{
  object[] new_a_objectid = new object[a_element_count];
  // A count of 2 needs at least two ids and two positions. A short a_position throws at its copy
  // after a_objectid has been copied, but before Send.
  Array.Copy( a_objectid, new_a_objectid, a_element_count );
  object[] new_a_position = new object[a_element_count];
  Array.Copy( a_position, new_a_position, a_element_count );
  var args = new object[] {
      new_a_objectid,
      new_a_position,
    };
    this.Send(
        args,
        878312635878718414ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for request_update_quest.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_update_quest_cb0 = (a_dummy,
                        ar,
                        e) => { };
/// <summary>
/// Sends with no completion handling.
/// </summary>
public void request_update_quest( uint a_dummy )
{
  request_update_quest( a_dummy, request_update_quest_cb0 );
}


private static Func<
    uint,
    object> request_update_quest_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_dummy and sends it, with the caller's callback wrapped.
/// </summary>
public void request_update_quest( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_update_quest_box0(a_dummy),
    };
    this.Send(
        args,
        17497520714198065ul,
        210UL,
        1UL,
        (a, e) => f(a_dummy, a, e));
}

public void Sendrequest_update_quest( uint a_dummy )
{
    this.request_update_quest( a_dummy );
}

public void Sendrequest_update_quest( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_update_quest( a_dummy, f );
}

/// <summary>
/// Raw-array form with no callback.
/// </summary>
public void Sendrequest_update_quest( object[] a_dummy, uint a_element_count )
{
  object[] new_a_dummy = new object[a_element_count];
  // The copy is limited to a_element_count entries.
  Array.Copy( a_dummy, new_a_dummy, a_element_count );
  var args = new object[] {
      new_a_dummy,
    };
    this.Send(
        args,
        17497520714198065ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives the option value.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_instantparty_create_cb0 = (a_option,
                        ar,
                        e) => { };
/// <summary>
/// Sends the option with no completion handling.
/// </summary>
public void request_instantparty_create( uint a_option )
{
  request_instantparty_create( a_option, request_instantparty_create_cb0 );
}


private static Func<
    uint,
    object> request_instantparty_create_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_option as a uint and sends it alone.
/// </summary>
public void request_instantparty_create( uint a_option, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_instantparty_create_box0(a_option),
    };
    this.Send(
        args,
        58597839357996072ul,
        210UL,
        1UL,
        (a, e) => f(a_option, a, e));
}

public void Sendrequest_instantparty_create( uint a_option )
{
    this.request_instantparty_create( a_option );
}

public void Sendrequest_instantparty_create( uint a_option, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_instantparty_create( a_option, f );
}

/// <summary>
/// Raw-array option path, with no callback.
/// </summary>
public void Sendrequest_instantparty_create( object[] a_option, uint a_element_count )
{
  object[] new_a_option = new object[a_element_count];
  // Throws if a_option is null or shorter than the count.
  Array.Copy( a_option, new_a_option, a_element_count );
  var args = new object[] {
      new_a_option,
    };
    this.Send(
        args,
        58597839357996072ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for use_stone_respawn.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> use_stone_respawn_cb0 = (a_targetobjectid,
                        ar,
                        e) => { };
/// <summary>
/// Sends the target id with no completion handling.
/// </summary>
public void use_stone_respawn( uint a_targetobjectid )
{
  use_stone_respawn( a_targetobjectid, use_stone_respawn_cb0 );
}


private static Func<
    uint,
    object> use_stone_respawn_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_targetobjectid and sends it under a literal of its own, which differs from
/// use_continuecoin's even though the parameter shape is the same.
/// </summary>
public void use_stone_respawn( uint a_targetobjectid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      use_stone_respawn_box0(a_targetobjectid),
    };
    this.Send(
        args,
        939354794581837509ul,
        210UL,
        1UL,
        (a, e) => f(a_targetobjectid, a, e));
}

public void Senduse_stone_respawn( uint a_targetobjectid )
{
    this.use_stone_respawn( a_targetobjectid );
}

public void Senduse_stone_respawn( uint a_targetobjectid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.use_stone_respawn( a_targetobjectid, f );
}

/// <summary>
/// Raw-array variant with no callback.
/// </summary>
public void Senduse_stone_respawn( object[] a_targetobjectid, uint a_element_count )
{
  object[] new_a_targetobjectid = new object[a_element_count];
  // Throws on a null source or a count larger than its length.
  Array.Copy( a_targetobjectid, new_a_targetobjectid, a_element_count );
  var args = new object[] {
      new_a_targetobjectid,
    };
    this.Send(
        args,
        939354794581837509ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives a_newdetaile.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_instantparty_updateslotdetaile_cb0 = (a_newdetaile,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_newdetaile with no completion handling.
/// </summary>
public void request_instantparty_updateslotdetaile( uint a_newdetaile )
{
  request_instantparty_updateslotdetaile( a_newdetaile, request_instantparty_updateslotdetaile_cb0 );
}


private static Func<
    uint,
    object> request_instantparty_updateslotdetaile_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_newdetaile as a uint and sends it; the callback gets the captured value.
/// </summary>
public void request_instantparty_updateslotdetaile( uint a_newdetaile, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_instantparty_updateslotdetaile_box0(a_newdetaile),
    };
    this.Send(
        args,
        663034872864357156ul,
        210UL,
        1UL,
        (a, e) => f(a_newdetaile, a, e));
}

public void Sendrequest_instantparty_updateslotdetaile( uint a_newdetaile )
{
    this.request_instantparty_updateslotdetaile( a_newdetaile );
}

public void Sendrequest_instantparty_updateslotdetaile( uint a_newdetaile, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_instantparty_updateslotdetaile( a_newdetaile, f );
}

/// <summary>
/// Raw-array form; the entries skip the uint boxer.
/// </summary>
public void Sendrequest_instantparty_updateslotdetaile( object[] a_newdetaile, uint a_element_count )
{
  object[] new_a_newdetaile = new object[a_element_count];
  // The copy is limited to a_element_count entries.
  Array.Copy( a_newdetaile, new_a_newdetaile, a_element_count );
  var args = new object[] {
      new_a_newdetaile,
    };
    this.Send(
        args,
        663034872864357156ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives the id of the character to remove.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_remove_character_cb0 = (a_removeobjectid,
                        ar,
                        e) => { };
/// <summary>
/// Sends the removal request with no completion handling.
/// </summary>
public void request_remove_character( uint a_removeobjectid )
{
  request_remove_character( a_removeobjectid, request_remove_character_cb0 );
}


private static Func<
    uint,
    object> request_remove_character_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_removeobjectid and sends it alone, with the caller's callback wrapped.
/// </summary>
public void request_remove_character( uint a_removeobjectid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_remove_character_box0(a_removeobjectid),
    };
    this.Send(
        args,
        167791958888496636ul,
        210UL,
        1UL,
        (a, e) => f(a_removeobjectid, a, e));
}

public void Sendrequest_remove_character( uint a_removeobjectid )
{
    this.request_remove_character( a_removeobjectid );
}

public void Sendrequest_remove_character( uint a_removeobjectid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_remove_character( a_removeobjectid, f );
}

/// <summary>
/// Raw-array removal path, with no callback.
/// </summary>
public void Sendrequest_remove_character( object[] a_removeobjectid, uint a_element_count )
{
  object[] new_a_removeobjectid = new object[a_element_count];
  // Throws for a null or short source.
  Array.Copy( a_removeobjectid, new_a_removeobjectid, a_element_count );
  var args = new object[] {
      new_a_removeobjectid,
    };
    this.Send(
        args,
        167791958888496636ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for standbyroom_request_game_start.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> standbyroom_request_game_start_cb0 = (a_dummy,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_dummy with no completion handling.
/// </summary>
public void standbyroom_request_game_start( uint a_dummy )
{
  standbyroom_request_game_start( a_dummy, standbyroom_request_game_start_cb0 );
}


private static Func<
    uint,
    object> standbyroom_request_game_start_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_dummy and sends it; the callback receives it back.
/// </summary>
public void standbyroom_request_game_start( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      standbyroom_request_game_start_box0(a_dummy),
    };
    this.Send(
        args,
        680072483341627022ul,
        210UL,
        1UL,
        (a, e) => f(a_dummy, a, e));
}

public void Sendstandbyroom_request_game_start( uint a_dummy )
{
    this.standbyroom_request_game_start( a_dummy );
}

public void Sendstandbyroom_request_game_start( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.standbyroom_request_game_start( a_dummy, f );
}

/// <summary>
/// Raw-array variant with the same literal.
/// </summary>
public void Sendstandbyroom_request_game_start( object[] a_dummy, uint a_element_count )
{
  object[] new_a_dummy = new object[a_element_count];
  // The copy is limited to the count.
  Array.Copy( a_dummy, new_a_dummy, a_element_count );
  var args = new object[] {
      new_a_dummy,
    };
    this.Send(
        args,
        680072483341627022ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback typed on request_regenerate_parts_struct[].
/// </summary>
private static Action<
    request_regenerate_parts_struct[],
    IAsyncResult,
    Exception> request_regenerate_parts_cb0 = (a_targetparts,
                        ar,
                        e) => { };
/// <summary>
/// Sends the target parts with no completion handling.
/// </summary>
public void request_regenerate_parts( request_regenerate_parts_struct[] a_targetparts )
{
  request_regenerate_parts( a_targetparts, request_regenerate_parts_cb0 );
}


/// <summary>
/// Element boxer through request_regenerate_parts_structExtensions.Box with that struct's tag.
/// </summary>
private static Func<
    request_regenerate_parts_struct,
    object> request_regenerate_parts_box0 = (request_regenerate_parts_struct x) => request_regenerate_parts_structExtensions.Box(BoxerTag<request_regenerate_parts_struct>.Tag, x);
/// <summary>
/// Extends the element boxer over a_targetparts and sends the boxed result as the only argument;
/// the callback gets the original array.
/// </summary>
public void request_regenerate_parts( request_regenerate_parts_struct[] a_targetparts, Action<
    request_regenerate_parts_struct[],
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      BoxerTags.Extend(request_regenerate_parts_box0)(a_targetparts),
    };
    this.Send(
        args,
        163615082738896624ul,
        210UL,
        1UL,
        (a, e) => f(a_targetparts, a, e));
}

public void Sendrequest_regenerate_parts( request_regenerate_parts_struct[] a_targetparts )
{
    this.request_regenerate_parts( a_targetparts );
}

public void Sendrequest_regenerate_parts( request_regenerate_parts_struct[] a_targetparts, Action<
    request_regenerate_parts_struct[],
    IAsyncResult,
    Exception> f )
{
    this.request_regenerate_parts( a_targetparts, f );
}

/// <summary>
/// Path for parts that are already boxed; no element boxing and no callback.
/// </summary>
public void Sendrequest_regenerate_parts( object[] a_targetparts, uint a_element_count )
{
  object[] new_a_targetparts = new object[a_element_count];
  // With a source of 3 parts and a count of 3, all three are copied; a count of 4 throws.
  Array.Copy( a_targetparts, new_a_targetparts, a_element_count );
  var args = new object[] {
      new_a_targetparts,
    };
    this.Send(
        args,
        163615082738896624ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback with four uint slots: object id, bullet object id, skill id and action
/// id.
/// </summary>
private static Action<
    uint,
    uint,
    uint,
    uint,
    IAsyncResult,
    Exception> vanishbullet_cb0 = (a_objectid,
                        a_bulletobjid,
                        a_skillid,
                        a_actionid,
                        ar,
                        e) => { };
/// <summary>
/// Sends the vanish notice with no completion handling.
/// </summary>
public void vanishbullet( uint a_objectid, uint a_bulletobjid, uint a_skillid, uint a_actionid )
{
  vanishbullet( a_objectid, a_bulletobjid, a_skillid, a_actionid, vanishbullet_cb0 );
}


/// <summary>
/// vanishbullet_box0 through box3 have identical bodies, one delegate for each of the four argument
/// positions.
/// </summary>
private static Func<
    uint,
    object> vanishbullet_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
private static Func<
    uint,
    object> vanishbullet_box1 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
private static Func<
    uint,
    object> vanishbullet_box2 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
private static Func<
    uint,
    object> vanishbullet_box3 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes the four uints into args in parameter order and sends them in one call; the callback gets
/// all four captured values.
/// </summary>
public void vanishbullet( uint a_objectid, uint a_bulletobjid, uint a_skillid, uint a_actionid, Action<
    uint,
    uint,
    uint,
    uint,
    IAsyncResult,
    Exception> f )
{
    // Index 0 holds a_objectid, 1 a_bulletobjid, 2 a_skillid and 3 a_actionid.
    var args = new object[] {
      vanishbullet_box0(a_objectid),
      vanishbullet_box1(a_bulletobjid),
      vanishbullet_box2(a_skillid),
      vanishbullet_box3(a_actionid),
    };
    this.Send(
        args,
        985205098343024926ul,
        210UL,
        1UL,
        (a, e) => f(a_objectid, a_bulletobjid, a_skillid, a_actionid, a, e));
}

/// <summary>
/// Send-prefixed alias for the four-argument, no-callback path.
/// </summary>
public void Sendvanishbullet( uint a_objectid, uint a_bulletobjid, uint a_skillid, uint a_actionid )
{
    this.vanishbullet( a_objectid, a_bulletobjid, a_skillid, a_actionid );
}

/// <summary>
/// Callback-taking alias; the arguments and the callback pass through in the same order.
/// </summary>
public void Sendvanishbullet( uint a_objectid, uint a_bulletobjid, uint a_skillid, uint a_actionid, Action<
    uint,
    uint,
    uint,
    uint,
    IAsyncResult,
    Exception> f )
{
    this.vanishbullet( a_objectid, a_bulletobjid, a_skillid, a_actionid, f );
}

/// <summary>
/// Raw-array form that takes one object[] per parameter with a shared count.
/// </summary>
public void Sendvanishbullet( object[] a_objectid, object[] a_bulletobjid, object[] a_skillid, object[] a_actionid, uint a_element_count )
{
  object[] new_a_objectid = new object[a_element_count];
  // a_objectid is copied first; a null or short a_objectid throws before any Send.
  Array.Copy( a_objectid, new_a_objectid, a_element_count );
  var args = new object[] {
      new_a_objectid,
    };
    this.Send(
        args,
        985205098343024926ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_bulletobjid = new object[a_element_count];
  // a_bulletobjid must hold at least a_element_count entries; this is checked here.
  Array.Copy( a_bulletobjid, new_a_bulletobjid, a_element_count );
  var args1 = new object[] {
      new_a_bulletobjid,
    };
    this.Send(
        args1,
        985205098343024926ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_skillid = new object[a_element_count];
  // a_skillid is copied under the same count.
  Array.Copy( a_skillid, new_a_skillid, a_element_count );
  var args2 = new object[] {
      new_a_skillid,
    };
    this.Send(
        args2,
        985205098343024926ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_actionid = new object[a_element_count];
  // a_actionid is copied under the same count and throws on the same conditions.
  Array.Copy( a_actionid, new_a_actionid, a_element_count );
  var args3 = new object[] {
      new_a_actionid,
    };
    this.Send(
        args3,
        985205098343024926ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback typed on vectortarget_struct[].
/// </summary>
private static Action<
    vectortarget_struct[],
    IAsyncResult,
    Exception> broadcast_vectortargets_cb0 = (a_targets,
                        ar,
                        e) => { };
/// <summary>
/// Sends the vector targets with no completion handling.
/// </summary>
public void broadcast_vectortargets( vectortarget_struct[] a_targets )
{
  broadcast_vectortargets( a_targets, broadcast_vectortargets_cb0 );
}


/// <summary>
/// Element boxer through vectortarget_structExtensions.Box.
/// </summary>
private static Func<
    vectortarget_struct,
    object> broadcast_vectortargets_box0 = (vectortarget_struct x) => vectortarget_structExtensions.Box(BoxerTag<vectortarget_struct>.Tag, x);
/// <summary>
/// Extends the boxer over a_targets and sends the result alone; the callback gets the original
/// array reference.
/// </summary>
public void broadcast_vectortargets( vectortarget_struct[] a_targets, Action<
    vectortarget_struct[],
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      BoxerTags.Extend(broadcast_vectortargets_box0)(a_targets),
    };
    this.Send(
        args,
        480149637085118427ul,
        210UL,
        1UL,
        (a, e) => f(a_targets, a, e));
}

public void Sendbroadcast_vectortargets( vectortarget_struct[] a_targets )
{
    this.broadcast_vectortargets( a_targets );
}

public void Sendbroadcast_vectortargets( vectortarget_struct[] a_targets, Action<
    vectortarget_struct[],
    IAsyncResult,
    Exception> f )
{
    this.broadcast_vectortargets( a_targets, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendbroadcast_vectortargets( object[] a_targets, uint a_element_count )
{
  object[] new_a_targets = new object[a_element_count];
  // Throws if a_targets is null or shorter than a_element_count.
  Array.Copy( a_targets, new_a_targets, a_element_count );
  var args = new object[] {
      new_a_targets,
    };
    this.Send(
        args,
        480149637085118427ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback with slots typed uint, ulong and bool, in parameter order.
/// </summary>
private static Action<
    uint,
    ulong,
    bool,
    IAsyncResult,
    Exception> request_eventrect_timer_cb0 = (a_eventrectid,
                        a_abstime,
                        a_onoffflag,
                        ar,
                        e) => { };
/// <summary>
/// Sends the timer request with no completion handling.
/// </summary>
public void request_eventrect_timer( uint a_eventrectid, ulong a_abstime, bool a_onoffflag )
{
  request_eventrect_timer( a_eventrectid, a_abstime, a_onoffflag, request_eventrect_timer_cb0 );
}


/// <summary>
/// uint boxer for a_eventrectid.
/// </summary>
private static Func<
    uint,
    object> request_eventrect_timer_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// ulong boxer for a_abstime; the tag differs from box0's, so the two cannot be swapped.
/// </summary>
private static Func<
    ulong,
    object> request_eventrect_timer_box1 = (ulong x) => BoxerTags.Box(BoxerTag<ulong>.Tag, x);
/// <summary>
/// bool boxer for a_onoffflag, using BoxerTag&lt;bool&gt;.Tag.
/// </summary>
private static Func<
    bool,
    object> request_eventrect_timer_box2 = (bool x) => BoxerTags.Box(BoxerTag<bool>.Tag, x);
/// <summary>
/// Boxes a uint, a ulong and a bool into args in that order and sends them together; the callback
/// gets the three original values.
/// </summary>
public void request_eventrect_timer( uint a_eventrectid, ulong a_abstime, bool a_onoffflag, Action<
    uint,
    ulong,
    bool,
    IAsyncResult,
    Exception> f )
{
    // Each slot uses the boxer whose tag matches its type; for example, a_abstime goes through
    // box1 with the ulong tag.
    var args = new object[] {
      request_eventrect_timer_box0(a_eventrectid),
      request_eventrect_timer_box1(a_abstime),
      request_eventrect_timer_box2(a_onoffflag),
    };
    this.Send(
        args,
        70954938967192994ul,
        210UL,
        1UL,
        (a, e) => f(a_eventrectid, a_abstime, a_onoffflag, a, e));
}

public void Sendrequest_eventrect_timer( uint a_eventrectid, ulong a_abstime, bool a_onoffflag )
{
    this.request_eventrect_timer( a_eventrectid, a_abstime, a_onoffflag );
}

public void Sendrequest_eventrect_timer( uint a_eventrectid, ulong a_abstime, bool a_onoffflag, Action<
    uint,
    ulong,
    bool,
    IAsyncResult,
    Exception> f )
{
    this.request_eventrect_timer( a_eventrectid, a_abstime, a_onoffflag, f );
}

/// <summary>
/// Raw-array form with one object[] per parameter and a shared count.
/// </summary>
public void Sendrequest_eventrect_timer( object[] a_eventrectid, object[] a_abstime, object[] a_onoffflag, uint a_element_count )
{
  object[] new_a_eventrectid = new object[a_element_count];
  // The a_eventrectid copy runs first and throws on a null or short source.
  Array.Copy( a_eventrectid, new_a_eventrectid, a_element_count );
  var args = new object[] {
      new_a_eventrectid,
    };
    this.Send(
        args,
        70954938967192994ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_abstime = new object[a_element_count];
  // a_abstime is copied under the same count; its entries keep whatever boxed type the caller
  // used.
  Array.Copy( a_abstime, new_a_abstime, a_element_count );
  var args1 = new object[] {
      new_a_abstime,
    };
    this.Send(
        args1,
        70954938967192994ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_onoffflag = new object[a_element_count];
  // a_onoffflag is copied under the same count.
  Array.Copy( a_onoffflag, new_a_onoffflag, a_element_count );
  var args2 = new object[] {
      new_a_onoffflag,
    };
    this.Send(
        args2,
        70954938967192994ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for request_touch_object.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_touch_object_cb0 = (a_objectid,
                        ar,
                        e) => { };
/// <summary>
/// Sends the object id with no completion handling.
/// </summary>
public void request_touch_object( uint a_objectid )
{
  request_touch_object( a_objectid, request_touch_object_cb0 );
}


private static Func<
    uint,
    object> request_touch_object_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_objectid and sends it; the callback gets the id back.
/// </summary>
public void request_touch_object( uint a_objectid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_touch_object_box0(a_objectid),
    };
    this.Send(
        args,
        1064779169626815541ul,
        210UL,
        1UL,
        (a, e) => f(a_objectid, a, e));
}

public void Sendrequest_touch_object( uint a_objectid )
{
    this.request_touch_object( a_objectid );
}

public void Sendrequest_touch_object( uint a_objectid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_touch_object( a_objectid, f );
}

/// <summary>
/// Raw-array form, with no callback.
/// </summary>
public void Sendrequest_touch_object( object[] a_objectid, uint a_element_count )
{
  object[] new_a_objectid = new object[a_element_count];
  // The copy is limited to a_element_count entries.
  Array.Copy( a_objectid, new_a_objectid, a_element_count );
  var args = new object[] {
      new_a_objectid,
    };
    this.Send(
        args,
        1064779169626815541ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback typed on condition_status_struct[].
/// </summary>
private static Action<
    condition_status_struct[],
    IAsyncResult,
    Exception> sub_condition_cb0 = (a_status,
                        ar,
                        e) => { };
/// <summary>
/// Sends the condition entries with no completion handling.
/// </summary>
public void sub_condition( condition_status_struct[] a_status )
{
  sub_condition( a_status, sub_condition_cb0 );
}


/// <summary>
/// Same body as update_condition_box0, kept as a separate static field.
/// </summary>
private static Func<
    condition_status_struct,
    object> sub_condition_box0 = (condition_status_struct x) => condition_status_structExtensions.Box(BoxerTag<condition_status_struct>.Tag, x);
/// <summary>
/// Extends the boxer over a_status and sends it under this message's own literal, which differs
/// from update_condition's and add_condition's.
/// </summary>
public void sub_condition( condition_status_struct[] a_status, Action<
    condition_status_struct[],
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      BoxerTags.Extend(sub_condition_box0)(a_status),
    };
    this.Send(
        args,
        1096633535387517316ul,
        210UL,
        1UL,
        (a, e) => f(a_status, a, e));
}

public void Sendsub_condition( condition_status_struct[] a_status )
{
    this.sub_condition( a_status );
}

public void Sendsub_condition( condition_status_struct[] a_status, Action<
    condition_status_struct[],
    IAsyncResult,
    Exception> f )
{
    this.sub_condition( a_status, f );
}

/// <summary>
/// Condition entries that are already boxed, copied and sent without a callback.
/// </summary>
public void Sendsub_condition( object[] a_status, uint a_element_count )
{
  object[] new_a_status = new object[a_element_count];
  // Throws on a null source or one that is too short.
  Array.Copy( a_status, new_a_status, a_element_count );
  var args = new object[] {
      new_a_status,
    };
    this.Send(
        args,
        1096633535387517316ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for exit_room.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> exit_room_cb0 = (a_dummy,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_dummy with no completion handling.
/// </summary>
public void exit_room( uint a_dummy )
{
  exit_room( a_dummy, exit_room_cb0 );
}


private static Func<
    uint,
    object> exit_room_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_dummy as a uint and sends it alone.
/// </summary>
public void exit_room( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      exit_room_box0(a_dummy),
    };
    this.Send(
        args,
        180870476422071520ul,
        210UL,
        1UL,
        (a, e) => f(a_dummy, a, e));
}

public void Sendexit_room( uint a_dummy )
{
    this.exit_room( a_dummy );
}

public void Sendexit_room( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.exit_room( a_dummy, f );
}

/// <summary>
/// Raw-array variant with the same literal.
/// </summary>
public void Sendexit_room( object[] a_dummy, uint a_element_count )
{
  object[] new_a_dummy = new object[a_element_count];
  // The copy is limited to the count.
  Array.Copy( a_dummy, new_a_dummy, a_element_count );
  var args = new object[] {
      new_a_dummy,
    };
    this.Send(
        args,
        180870476422071520ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives the quest id and a_debugcharacterid.
/// </summary>
private static Action<
    uint,
    uint,
    IAsyncResult,
    Exception> debug_request_ready_cb0 = (a_questid,
                        a_debugcharacterid,
                        ar,
                        e) => { };
/// <summary>
/// Sends both ids with no completion handling.
/// </summary>
public void debug_request_ready( uint a_questid, uint a_debugcharacterid )
{
  debug_request_ready( a_questid, a_debugcharacterid, debug_request_ready_cb0 );
}


/// <summary>
/// Boxer for a_questid; box1 is an identical delegate for the second position.
/// </summary>
private static Func<
    uint,
    object> debug_request_ready_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
private static Func<
    uint,
    object> debug_request_ready_box1 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_questid and a_debugcharacterid into args in that order and sends them together.
/// </summary>
public void debug_request_ready( uint a_questid, uint a_debugcharacterid, Action<
    uint,
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      debug_request_ready_box0(a_questid),
      debug_request_ready_box1(a_debugcharacterid),
    };
    this.Send(
        args,
        943361370277183373ul,
        210UL,
        1UL,
        (a, e) => f(a_questid, a_debugcharacterid, a, e));
}

public void Senddebug_request_ready( uint a_questid, uint a_debugcharacterid )
{
    this.debug_request_ready( a_questid, a_debugcharacterid );
}

public void Senddebug_request_ready( uint a_questid, uint a_debugcharacterid, Action<
    uint,
    uint,
    IAsyncResult,
    Exception> f )
{
    this.debug_request_ready( a_questid, a_debugcharacterid, f );
}

/// <summary>
/// Raw-array form taking two object[] and a shared count.
/// </summary>
public void Senddebug_request_ready( object[] a_questid, object[] a_debugcharacterid, uint a_element_count )
{
  object[] new_a_questid = new object[a_element_count];
  // a_questid is copied first; a null or short source throws here.
  Array.Copy( a_questid, new_a_questid, a_element_count );
  var args = new object[] {
      new_a_questid,
    };
    this.Send(
        args,
        943361370277183373ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_debugcharacterid = new object[a_element_count];
  // a_debugcharacterid is copied under the same count.
  Array.Copy( a_debugcharacterid, new_a_debugcharacterid, a_element_count );
  var args1 = new object[] {
      new_a_debugcharacterid,
    };
    this.Send(
        args1,
        943361370277183373ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for request_round_score.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_round_score_cb0 = (a_objectid,
                        ar,
                        e) => { };
/// <summary>
/// Sends the object id with no completion handling.
/// </summary>
public void request_round_score( uint a_objectid )
{
  request_round_score( a_objectid, request_round_score_cb0 );
}


private static Func<
    uint,
    object> request_round_score_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_objectid and sends it; the callback gets it back.
/// </summary>
public void request_round_score( uint a_objectid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_round_score_box0(a_objectid),
    };
    this.Send(
        args,
        1079672095318746284ul,
        210UL,
        1UL,
        (a, e) => f(a_objectid, a, e));
}

public void Sendrequest_round_score( uint a_objectid )
{
    this.request_round_score( a_objectid );
}

public void Sendrequest_round_score( uint a_objectid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_round_score( a_objectid, f );
}

/// <summary>
/// Raw-array variant with no callback.
/// </summary>
public void Sendrequest_round_score( object[] a_objectid, uint a_element_count )
{
  object[] new_a_objectid = new object[a_element_count];
  // Throws for a null or short source.
  Array.Copy( a_objectid, new_a_objectid, a_element_count );
  var args = new object[] {
      new_a_objectid,
    };
    this.Send(
        args,
        1079672095318746284ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback with two string slots, for the target name and the message.
/// </summary>
private static Action<
    string,
    string,
    IAsyncResult,
    Exception> push_wisper_cb0 = (a_targetname,
                        a_message,
                        ar,
                        e) => { };
/// <summary>
/// Sends the whisper with no completion handling.
/// </summary>
public void push_wisper( string a_targetname, string a_message )
{
  push_wisper( a_targetname, a_message, push_wisper_cb0 );
}


/// <summary>
/// String boxer for a_targetname.
/// </summary>
private static Func<
    string,
    object> push_wisper_box0 = (string x) => BoxerTags.Box(BoxerTag<string>.Tag, x);
/// <summary>
/// String boxer for a_message, identical in body to push_wisper_box0.
/// </summary>
private static Func<
    string,
    object> push_wisper_box1 = (string x) => BoxerTags.Box(BoxerTag<string>.Tag, x);
/// <summary>
/// Boxes a_targetname then a_message into args and sends them together; the callback gets both
/// strings back.
/// </summary>
public void push_wisper( string a_targetname, string a_message, Action<
    string,
    string,
    IAsyncResult,
    Exception> f )
{
    // Index 0 is the target name and index 1 the message text.
    var args = new object[] {
      push_wisper_box0(a_targetname),
      push_wisper_box1(a_message),
    };
    this.Send(
        args,
        884462767470681541ul,
        210UL,
        1UL,
        (a, e) => f(a_targetname, a_message, a, e));
}

public void Sendpush_wisper( string a_targetname, string a_message )
{
    this.push_wisper( a_targetname, a_message );
}

public void Sendpush_wisper( string a_targetname, string a_message, Action<
    string,
    string,
    IAsyncResult,
    Exception> f )
{
    this.push_wisper( a_targetname, a_message, f );
}

/// <summary>
/// Raw-array form taking one object[] per parameter and a shared count.
/// </summary>
public void Sendpush_wisper( object[] a_targetname, object[] a_message, uint a_element_count )
{
  object[] new_a_targetname = new object[a_element_count];
  // a_targetname is copied first and throws if it is null or short.
  Array.Copy( a_targetname, new_a_targetname, a_element_count );
  var args = new object[] {
      new_a_targetname,
    };
    this.Send(
        args,
        884462767470681541ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_message = new object[a_element_count];
  // a_message is copied under the same count.
  Array.Copy( a_message, new_a_message, a_element_count );
  var args1 = new object[] {
      new_a_message,
    };
    this.Send(
        args1,
        884462767470681541ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives a_result.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> response_push_wisper_cb0 = (a_result,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_result with no completion handling.
/// </summary>
public void response_push_wisper( uint a_result )
{
  response_push_wisper( a_result, response_push_wisper_cb0 );
}


private static Func<
    uint,
    object> response_push_wisper_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_result as a uint and sends it alone.
/// </summary>
public void response_push_wisper( uint a_result, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      response_push_wisper_box0(a_result),
    };
    this.Send(
        args,
        1122988368423989970ul,
        210UL,
        1UL,
        (a, e) => f(a_result, a, e));
}

public void Sendresponse_push_wisper( uint a_result )
{
    this.response_push_wisper( a_result );
}

public void Sendresponse_push_wisper( uint a_result, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.response_push_wisper( a_result, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendresponse_push_wisper( object[] a_result, uint a_element_count )
{
  object[] new_a_result = new object[a_element_count];
  // The copy is limited to a_element_count entries.
  Array.Copy( a_result, new_a_result, a_element_count );
  var args = new object[] {
      new_a_result,
    };
    this.Send(
        args,
        1122988368423989970ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for request_call_questhelp.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_call_questhelp_cb0 = (a_dummy,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_dummy with no completion handling.
/// </summary>
public void request_call_questhelp( uint a_dummy )
{
  request_call_questhelp( a_dummy, request_call_questhelp_cb0 );
}


private static Func<
    uint,
    object> request_call_questhelp_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_dummy and sends it with the caller's callback wrapped.
/// </summary>
public void request_call_questhelp( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_call_questhelp_box0(a_dummy),
    };
    this.Send(
        args,
        165305301182238003ul,
        210UL,
        1UL,
        (a, e) => f(a_dummy, a, e));
}

public void Sendrequest_call_questhelp( uint a_dummy )
{
    this.request_call_questhelp( a_dummy );
}

public void Sendrequest_call_questhelp( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_call_questhelp( a_dummy, f );
}

/// <summary>
/// Raw-array form with the same literal.
/// </summary>
public void Sendrequest_call_questhelp( object[] a_dummy, uint a_element_count )
{
  object[] new_a_dummy = new object[a_element_count];
  // Throws if the source is null or shorter than the count.
  Array.Copy( a_dummy, new_a_dummy, a_element_count );
  var args = new object[] {
      new_a_dummy,
    };
    this.Send(
        args,
        165305301182238003ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives the stacked item id.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_use_stackeditem_cb0 = (a_stackeditemid,
                        ar,
                        e) => { };
/// <summary>
/// Sends the item id with no completion handling.
/// </summary>
public void request_use_stackeditem( uint a_stackeditemid )
{
  request_use_stackeditem( a_stackeditemid, request_use_stackeditem_cb0 );
}


private static Func<
    uint,
    object> request_use_stackeditem_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_stackeditemid and sends it alone; the callback gets it back.
/// </summary>
public void request_use_stackeditem( uint a_stackeditemid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_use_stackeditem_box0(a_stackeditemid),
    };
    this.Send(
        args,
        907870557046520614ul,
        210UL,
        1UL,
        (a, e) => f(a_stackeditemid, a, e));
}

public void Sendrequest_use_stackeditem( uint a_stackeditemid )
{
    this.request_use_stackeditem( a_stackeditemid );
}

public void Sendrequest_use_stackeditem( uint a_stackeditemid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_use_stackeditem( a_stackeditemid, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendrequest_use_stackeditem( object[] a_stackeditemid, uint a_element_count )
{
  object[] new_a_stackeditemid = new object[a_element_count];
  // The copy is limited to the count.
  Array.Copy( a_stackeditemid, new_a_stackeditemid, a_element_count );
  var args = new object[] {
      new_a_stackeditemid,
    };
    this.Send(
        args,
        907870557046520614ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback with a uint slot and a uint[] slot.
/// </summary>
private static Action<
    uint,
    uint[],
    IAsyncResult,
    Exception> update_privateflag_cb0 = (a_objectid,
                        a_privateflag,
                        ar,
                        e) => { };
/// <summary>
/// Sends the object id and flags with no completion handling.
/// </summary>
public void update_privateflag( uint a_objectid, uint[] a_privateflag )
{
  update_privateflag( a_objectid, a_privateflag, update_privateflag_cb0 );
}


/// <summary>
/// Boxer for the scalar a_objectid.
/// </summary>
private static Func<
    uint,
    object> update_privateflag_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// A uint boxer that is applied to the whole a_privateflag array through Extend rather than called
/// directly.
/// </summary>
private static Func<
    uint,
    object> update_privateflag_box1 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Builds args from one boxed uint and one extended uint array, then sends them together; the
/// callback gets the original id and array reference.
/// </summary>
public void update_privateflag( uint a_objectid, uint[] a_privateflag, Action<
    uint,
    uint[],
    IAsyncResult,
    Exception> f )
{
    // Index 0 holds the boxed id, and index 1 whatever Extend(box1) produces for the flag array.
    var args = new object[] {
      update_privateflag_box0(a_objectid),
      BoxerTags.Extend(update_privateflag_box1)(a_privateflag),
    };
    this.Send(
        args,
        754561159478252422ul,
        210UL,
        1UL,
        (a, e) => f(a_objectid, a_privateflag, a, e));
}

public void Sendupdate_privateflag( uint a_objectid, uint[] a_privateflag )
{
    this.update_privateflag( a_objectid, a_privateflag );
}

public void Sendupdate_privateflag( uint a_objectid, uint[] a_privateflag, Action<
    uint,
    uint[],
    IAsyncResult,
    Exception> f )
{
    this.update_privateflag( a_objectid, a_privateflag, f );
}

/// <summary>
/// Raw-array form taking one object[] per parameter and a shared count.
/// </summary>
public void Sendupdate_privateflag( object[] a_objectid, object[] a_privateflag, uint a_element_count )
{
  object[] new_a_objectid = new object[a_element_count];
  // a_objectid is copied first and throws when it is null or short.
  Array.Copy( a_objectid, new_a_objectid, a_element_count );
  var args = new object[] {
      new_a_objectid,
    };
    this.Send(
        args,
        754561159478252422ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_privateflag = new object[a_element_count];
  // a_privateflag is copied under the same count.
  Array.Copy( a_privateflag, new_a_privateflag, a_element_count );
  var args1 = new object[] {
      new_a_privateflag,
    };
    this.Send(
        args1,
        754561159478252422ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback typed on action_param_struct[].
/// </summary>
private static Action<
    action_param_struct[],
    IAsyncResult,
    Exception> action_cb0 = (a_actions,
                        ar,
                        e) => { };
/// <summary>
/// Sends the action entries with no completion handling.
/// </summary>
public void action( action_param_struct[] a_actions )
{
  action( a_actions, action_cb0 );
}


/// <summary>
/// Element boxer through action_param_structExtensions.Box.
/// </summary>
private static Func<
    action_param_struct,
    object> action_box0 = (action_param_struct x) => action_param_structExtensions.Box(BoxerTag<action_param_struct>.Tag, x);
/// <summary>
/// Extends the boxer over a_actions and sends the result alone; the callback gets the original
/// array.
/// </summary>
public void action( action_param_struct[] a_actions, Action<
    action_param_struct[],
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      BoxerTags.Extend(action_box0)(a_actions),
    };
    this.Send(
        args,
        1001007373772209348ul,
        210UL,
        1UL,
        (a, e) => f(a_actions, a, e));
}

public void Sendaction( action_param_struct[] a_actions )
{
    this.action( a_actions );
}

public void Sendaction( action_param_struct[] a_actions, Action<
    action_param_struct[],
    IAsyncResult,
    Exception> f )
{
    this.action( a_actions, f );
}

/// <summary>
/// Path for actions that are already boxed, with no callback.
/// </summary>
public void Sendaction( object[] a_actions, uint a_element_count )
{
  object[] new_a_actions = new object[a_element_count];
  // With 6 source entries and a count of 4, entries 0 through 3 are sent; a count of 7 throws.
  Array.Copy( a_actions, new_a_actions, a_element_count );
  var args = new object[] {
      new_a_actions,
    };
    this.Send(
        args,
        1001007373772209348ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for request_quest_retire.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_quest_retire_cb0 = (a_dummy,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_dummy with no completion handling.
/// </summary>
public void request_quest_retire( uint a_dummy )
{
  request_quest_retire( a_dummy, request_quest_retire_cb0 );
}


private static Func<
    uint,
    object> request_quest_retire_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_dummy and sends it alone.
/// </summary>
public void request_quest_retire( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_quest_retire_box0(a_dummy),
    };
    this.Send(
        args,
        888028688480461040ul,
        210UL,
        1UL,
        (a, e) => f(a_dummy, a, e));
}

public void Sendrequest_quest_retire( uint a_dummy )
{
    this.request_quest_retire( a_dummy );
}

public void Sendrequest_quest_retire( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_quest_retire( a_dummy, f );
}

/// <summary>
/// Raw-array variant, with the same literal.
/// </summary>
public void Sendrequest_quest_retire( object[] a_dummy, uint a_element_count )
{
  object[] new_a_dummy = new object[a_element_count];
  // The copy is limited to a_element_count entries.
  Array.Copy( a_dummy, new_a_dummy, a_element_count );
  var args = new object[] {
      new_a_dummy,
    };
    this.Send(
        args,
        888028688480461040ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for request_update_warehouse.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_update_warehouse_cb0 = (a_dummy,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_dummy with no completion handling.
/// </summary>
public void request_update_warehouse( uint a_dummy )
{
  request_update_warehouse( a_dummy, request_update_warehouse_cb0 );
}


private static Func<
    uint,
    object> request_update_warehouse_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_dummy and sends it, with the caller's callback wrapped.
/// </summary>
public void request_update_warehouse( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_update_warehouse_box0(a_dummy),
    };
    this.Send(
        args,
        419906131361844078ul,
        210UL,
        1UL,
        (a, e) => f(a_dummy, a, e));
}

public void Sendrequest_update_warehouse( uint a_dummy )
{
    this.request_update_warehouse( a_dummy );
}

public void Sendrequest_update_warehouse( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_update_warehouse( a_dummy, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendrequest_update_warehouse( object[] a_dummy, uint a_element_count )
{
  object[] new_a_dummy = new object[a_element_count];
  // Throws on a null or short source.
  Array.Copy( a_dummy, new_a_dummy, a_element_count );
  var args = new object[] {
      new_a_dummy,
    };
    this.Send(
        args,
        419906131361844078ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives the stage id.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_stage_param_cb0 = (a_stageid,
                        ar,
                        e) => { };
/// <summary>
/// Sends the stage id with no completion handling.
/// </summary>
public void request_stage_param( uint a_stageid )
{
  request_stage_param( a_stageid, request_stage_param_cb0 );
}


private static Func<
    uint,
    object> request_stage_param_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_stageid and sends it under a literal that differs from stage_move_end's, even though the
/// parameter shape is the same.
/// </summary>
public void request_stage_param( uint a_stageid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_stage_param_box0(a_stageid),
    };
    this.Send(
        args,
        779689625608693438ul,
        210UL,
        1UL,
        (a, e) => f(a_stageid, a, e));
}

public void Sendrequest_stage_param( uint a_stageid )
{
    this.request_stage_param( a_stageid );
}

public void Sendrequest_stage_param( uint a_stageid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_stage_param( a_stageid, f );
}

/// <summary>
/// Raw-array form, with no callback.
/// </summary>
public void Sendrequest_stage_param( object[] a_stageid, uint a_element_count )
{
  object[] new_a_stageid = new object[a_element_count];
  // The copy is limited to the count.
  Array.Copy( a_stageid, new_a_stageid, a_element_count );
  var args = new object[] {
      new_a_stageid,
    };
    this.Send(
        args,
        779689625608693438ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback with two ulong slots and an auth_param slot.
/// </summary>
private static Action<
    ulong,
    ulong,
    auth_param,
    IAsyncResult,
    Exception> response_auth_param_cb0 = (a_version_major,
                        a_version_minor,
                        a_auth,
                        ar,
                        e) => { };
/// <summary>
/// Sends the version pair and auth data with no completion handling.
/// </summary>
public void response_auth_param( ulong a_version_major, ulong a_version_minor, auth_param a_auth )
{
  response_auth_param( a_version_major, a_version_minor, a_auth, response_auth_param_cb0 );
}


/// <summary>
/// ulong boxer for a_version_major; box1 is the identical boxer for a_version_minor.
/// </summary>
private static Func<
    ulong,
    object> response_auth_param_box0 = (ulong x) => BoxerTags.Box(BoxerTag<ulong>.Tag, x);
private static Func<
    ulong,
    object> response_auth_param_box1 = (ulong x) => BoxerTags.Box(BoxerTag<ulong>.Tag, x);
/// <summary>
/// Boxer for a single auth_param value through auth_paramExtensions.Box; it is not applied through
/// Extend.
/// </summary>
private static Func<
    auth_param,
    object> response_auth_param_box2 = (auth_param x) => auth_paramExtensions.Box(BoxerTag<auth_param>.Tag, x);
/// <summary>
/// Boxes the two ulongs and the auth_param in parameter order and sends them together; the callback
/// gets all three original values.
/// </summary>
public void response_auth_param( ulong a_version_major, ulong a_version_minor, auth_param a_auth, Action<
    ulong,
    ulong,
    auth_param,
    IAsyncResult,
    Exception> f )
{
    // Index 0 holds the major value, 1 the minor value and 2 the boxed auth_param.
    var args = new object[] {
      response_auth_param_box0(a_version_major),
      response_auth_param_box1(a_version_minor),
      response_auth_param_box2(a_auth),
    };
    this.Send(
        args,
        519819402220003384ul,
        210UL,
        1UL,
        (a, e) => f(a_version_major, a_version_minor, a_auth, a, e));
}

public void Sendresponse_auth_param( ulong a_version_major, ulong a_version_minor, auth_param a_auth )
{
    this.response_auth_param( a_version_major, a_version_minor, a_auth );
}

public void Sendresponse_auth_param( ulong a_version_major, ulong a_version_minor, auth_param a_auth, Action<
    ulong,
    ulong,
    auth_param,
    IAsyncResult,
    Exception> f )
{
    this.response_auth_param( a_version_major, a_version_minor, a_auth, f );
}

/// <summary>
/// Raw-array form taking one object[] per parameter and a shared count.
/// </summary>
public void Sendresponse_auth_param( object[] a_version_major, object[] a_version_minor, object[] a_auth, uint a_element_count )
{
  object[] new_a_version_major = new object[a_element_count];
  // a_version_major is copied first and throws when it is null or short.
  Array.Copy( a_version_major, new_a_version_major, a_element_count );
  var args = new object[] {
      new_a_version_major,
    };
    this.Send(
        args,
        519819402220003384ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_version_minor = new object[a_element_count];
  // a_version_minor is copied under the same count.
  Array.Copy( a_version_minor, new_a_version_minor, a_element_count );
  var args1 = new object[] {
      new_a_version_minor,
    };
    this.Send(
        args1,
        519819402220003384ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_auth = new object[a_element_count];
  // a_auth is copied under the same count.
  Array.Copy( a_auth, new_a_auth, a_element_count );
  var args2 = new object[] {
      new_a_auth,
    };
    this.Send(
        args2,
        519819402220003384ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives a_usestone.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_stone_stamina_recovery_cb0 = (a_usestone,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_usestone with no completion handling.
/// </summary>
public void request_stone_stamina_recovery( uint a_usestone )
{
  request_stone_stamina_recovery( a_usestone, request_stone_stamina_recovery_cb0 );
}


private static Func<
    uint,
    object> request_stone_stamina_recovery_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_usestone as a uint and sends it alone.
/// </summary>
public void request_stone_stamina_recovery( uint a_usestone, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_stone_stamina_recovery_box0(a_usestone),
    };
    this.Send(
        args,
        701907079012985605ul,
        210UL,
        1UL,
        (a, e) => f(a_usestone, a, e));
}

public void Sendrequest_stone_stamina_recovery( uint a_usestone )
{
    this.request_stone_stamina_recovery( a_usestone );
}

public void Sendrequest_stone_stamina_recovery( uint a_usestone, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_stone_stamina_recovery( a_usestone, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendrequest_stone_stamina_recovery( object[] a_usestone, uint a_element_count )
{
  object[] new_a_usestone = new object[a_element_count];
  // The copy is limited to a_element_count entries.
  Array.Copy( a_usestone, new_a_usestone, a_element_count );
  var args = new object[] {
      new_a_usestone,
    };
    this.Send(
        args,
        701907079012985605ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback typed on condition_status_struct[].
/// </summary>
private static Action<
    condition_status_struct[],
    IAsyncResult,
    Exception> add_condition_cb0 = (a_status,
                        ar,
                        e) => { };
/// <summary>
/// Sends the condition entries with no completion handling.
/// </summary>
public void add_condition( condition_status_struct[] a_status )
{
  add_condition( a_status, add_condition_cb0 );
}


/// <summary>
/// Third condition_status_struct boxer with the same body as update_condition_box0 and
/// sub_condition_box0.
/// </summary>
private static Func<
    condition_status_struct,
    object> add_condition_box0 = (condition_status_struct x) => condition_status_structExtensions.Box(BoxerTag<condition_status_struct>.Tag, x);
/// <summary>
/// Extends the boxer over a_status and sends it under this message's own literal.
/// </summary>
public void add_condition( condition_status_struct[] a_status, Action<
    condition_status_struct[],
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      BoxerTags.Extend(add_condition_box0)(a_status),
    };
    this.Send(
        args,
        44906268111067112ul,
        210UL,
        1UL,
        (a, e) => f(a_status, a, e));
}

public void Sendadd_condition( condition_status_struct[] a_status )
{
    this.add_condition( a_status );
}

public void Sendadd_condition( condition_status_struct[] a_status, Action<
    condition_status_struct[],
    IAsyncResult,
    Exception> f )
{
    this.add_condition( a_status, f );
}

/// <summary>
/// Condition entries that are already boxed, copied and sent without a callback.
/// </summary>
public void Sendadd_condition( object[] a_status, uint a_element_count )
{
  object[] new_a_status = new object[a_element_count];
  // Throws on a null or short source.
  Array.Copy( a_status, new_a_status, a_element_count );
  var args = new object[] {
      new_a_status,
    };
    this.Send(
        args,
        44906268111067112ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for end_teleport.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> end_teleport_cb0 = (a_objectid,
                        ar,
                        e) => { };
/// <summary>
/// Sends the object id with no completion handling.
/// </summary>
public void end_teleport( uint a_objectid )
{
  end_teleport( a_objectid, end_teleport_cb0 );
}


private static Func<
    uint,
    object> end_teleport_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_objectid and sends it; the callback gets it back.
/// </summary>
public void end_teleport( uint a_objectid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      end_teleport_box0(a_objectid),
    };
    this.Send(
        args,
        828660574196576508ul,
        210UL,
        1UL,
        (a, e) => f(a_objectid, a, e));
}

public void Sendend_teleport( uint a_objectid )
{
    this.end_teleport( a_objectid );
}

public void Sendend_teleport( uint a_objectid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.end_teleport( a_objectid, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendend_teleport( object[] a_objectid, uint a_element_count )
{
  object[] new_a_objectid = new object[a_element_count];
  // The copy is limited to the count.
  Array.Copy( a_objectid, new_a_objectid, a_element_count );
  var args = new object[] {
      new_a_objectid,
    };
    this.Send(
        args,
        828660574196576508ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for request_update_stackeditem.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_update_stackeditem_cb0 = (a_dummy,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_dummy with no completion handling.
/// </summary>
public void request_update_stackeditem( uint a_dummy )
{
  request_update_stackeditem( a_dummy, request_update_stackeditem_cb0 );
}


private static Func<
    uint,
    object> request_update_stackeditem_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_dummy and sends it alone.
/// </summary>
public void request_update_stackeditem( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_update_stackeditem_box0(a_dummy),
    };
    this.Send(
        args,
        963818542933564237ul,
        210UL,
        1UL,
        (a, e) => f(a_dummy, a, e));
}

public void Sendrequest_update_stackeditem( uint a_dummy )
{
    this.request_update_stackeditem( a_dummy );
}

public void Sendrequest_update_stackeditem( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_update_stackeditem( a_dummy, f );
}

/// <summary>
/// Raw-array form with the same literal.
/// </summary>
public void Sendrequest_update_stackeditem( object[] a_dummy, uint a_element_count )
{
  object[] new_a_dummy = new object[a_element_count];
  // Throws if the source is null or shorter than a_element_count.
  Array.Copy( a_dummy, new_a_dummy, a_element_count );
  var args = new object[] {
      new_a_dummy,
    };
    this.Send(
        args,
        963818542933564237ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives a_debugcharacterid.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_ready_cb0 = (a_debugcharacterid,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_debugcharacterid with no completion handling.
/// </summary>
public void request_ready( uint a_debugcharacterid )
{
  request_ready( a_debugcharacterid, request_ready_cb0 );
}


private static Func<
    uint,
    object> request_ready_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_debugcharacterid and sends it under a literal that differs from debug_request_ready's.
/// </summary>
public void request_ready( uint a_debugcharacterid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_ready_box0(a_debugcharacterid),
    };
    this.Send(
        args,
        119304692847209838ul,
        210UL,
        1UL,
        (a, e) => f(a_debugcharacterid, a, e));
}

public void Sendrequest_ready( uint a_debugcharacterid )
{
    this.request_ready( a_debugcharacterid );
}

public void Sendrequest_ready( uint a_debugcharacterid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_ready( a_debugcharacterid, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendrequest_ready( object[] a_debugcharacterid, uint a_element_count )
{
  object[] new_a_debugcharacterid = new object[a_element_count];
  // The copy is limited to a_element_count entries.
  Array.Copy( a_debugcharacterid, new_a_debugcharacterid, a_element_count );
  var args = new object[] {
      new_a_debugcharacterid,
    };
    this.Send(
        args,
        119304692847209838ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives the object id and the emotion id.
/// </summary>
private static Action<
    uint,
    uint,
    IAsyncResult,
    Exception> request_emotion_cb0 = (a_objectid,
                        a_emotionid,
                        ar,
                        e) => { };
/// <summary>
/// Sends the emotion request with no completion handling.
/// </summary>
public void request_emotion( uint a_objectid, uint a_emotionid )
{
  request_emotion( a_objectid, a_emotionid, request_emotion_cb0 );
}


/// <summary>
/// Boxer for a_objectid; box1 is the identical boxer for a_emotionid.
/// </summary>
private static Func<
    uint,
    object> request_emotion_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
private static Func<
    uint,
    object> request_emotion_box1 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes both uints into args in parameter order and sends them together.
/// </summary>
public void request_emotion( uint a_objectid, uint a_emotionid, Action<
    uint,
    uint,
    IAsyncResult,
    Exception> f )
{
    // Index 0 holds the object id and index 1 the emotion id.
    var args = new object[] {
      request_emotion_box0(a_objectid),
      request_emotion_box1(a_emotionid),
    };
    this.Send(
        args,
        317625353093391884ul,
        210UL,
        1UL,
        (a, e) => f(a_objectid, a_emotionid, a, e));
}

public void Sendrequest_emotion( uint a_objectid, uint a_emotionid )
{
    this.request_emotion( a_objectid, a_emotionid );
}

public void Sendrequest_emotion( uint a_objectid, uint a_emotionid, Action<
    uint,
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_emotion( a_objectid, a_emotionid, f );
}

/// <summary>
/// Raw-array form taking two object[] and a shared count.
/// </summary>
public void Sendrequest_emotion( object[] a_objectid, object[] a_emotionid, uint a_element_count )
{
  object[] new_a_objectid = new object[a_element_count];
  // a_objectid is copied first and throws when it is null or short.
  Array.Copy( a_objectid, new_a_objectid, a_element_count );
  var args = new object[] {
      new_a_objectid,
    };
    this.Send(
        args,
        317625353093391884ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_emotionid = new object[a_element_count];
  // a_emotionid is copied under the same count.
  Array.Copy( a_emotionid, new_a_emotionid, a_element_count );
  var args1 = new object[] {
      new_a_emotionid,
    };
    this.Send(
        args1,
        317625353093391884ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for end_pvp_standbyround_initialize.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> end_pvp_standbyround_initialize_cb0 = (a_dummy,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_dummy with no completion handling.
/// </summary>
public void end_pvp_standbyround_initialize( uint a_dummy )
{
  end_pvp_standbyround_initialize( a_dummy, end_pvp_standbyround_initialize_cb0 );
}


private static Func<
    uint,
    object> end_pvp_standbyround_initialize_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_dummy and sends it, with the caller's callback wrapped.
/// </summary>
public void end_pvp_standbyround_initialize( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      end_pvp_standbyround_initialize_box0(a_dummy),
    };
    this.Send(
        args,
        837903391999842979ul,
        210UL,
        1UL,
        (a, e) => f(a_dummy, a, e));
}

public void Sendend_pvp_standbyround_initialize( uint a_dummy )
{
    this.end_pvp_standbyround_initialize( a_dummy );
}

public void Sendend_pvp_standbyround_initialize( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.end_pvp_standbyround_initialize( a_dummy, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendend_pvp_standbyround_initialize( object[] a_dummy, uint a_element_count )
{
  object[] new_a_dummy = new object[a_element_count];
  // The copy is limited to the count.
  Array.Copy( a_dummy, new_a_dummy, a_element_count );
  var args = new object[] {
      new_a_dummy,
    };
    this.Send(
        args,
        837903391999842979ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback typed on attack_param_struct[].
/// </summary>
private static Action<
    attack_param_struct[],
    IAsyncResult,
    Exception> attack_cb0 = (a_attacks,
                        ar,
                        e) => { };
/// <summary>
/// Sends the attack entries with no completion handling.
/// </summary>
public void attack( attack_param_struct[] a_attacks )
{
  attack( a_attacks, attack_cb0 );
}


/// <summary>
/// Element boxer through attack_param_structExtensions.Box.
/// </summary>
private static Func<
    attack_param_struct,
    object> attack_box0 = (attack_param_struct x) => attack_param_structExtensions.Box(BoxerTag<attack_param_struct>.Tag, x);
/// <summary>
/// Extends the boxer over a_attacks and sends the boxed array alone; the callback gets the original
/// reference.
/// </summary>
public void attack( attack_param_struct[] a_attacks, Action<
    attack_param_struct[],
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      BoxerTags.Extend(attack_box0)(a_attacks),
    };
    this.Send(
        args,
        810091378320334658ul,
        210UL,
        1UL,
        (a, e) => f(a_attacks, a, e));
}

public void Sendattack( attack_param_struct[] a_attacks )
{
    this.attack( a_attacks );
}

public void Sendattack( attack_param_struct[] a_attacks, Action<
    attack_param_struct[],
    IAsyncResult,
    Exception> f )
{
    this.attack( a_attacks, f );
}

/// <summary>
/// Path for attacks that are already boxed, with no callback.
/// </summary>
public void Sendattack( object[] a_attacks, uint a_element_count )
{
  object[] new_a_attacks = new object[a_element_count];
  // Throws ArgumentException if a_element_count exceeds a_attacks.Length.
  Array.Copy( a_attacks, new_a_attacks, a_element_count );
  var args = new object[] {
      new_a_attacks,
    };
    this.Send(
        args,
        810091378320334658ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback with slots for the message type, the target object id and the text.
/// </summary>
private static Action<
    uint,
    uint,
    string,
    IAsyncResult,
    Exception> push_message_cb0 = (a_message_type,
                        a_targetobjectid,
                        a_message,
                        ar,
                        e) => { };
/// <summary>
/// Sends the message with no completion handling.
/// </summary>
public void push_message( uint a_message_type, uint a_targetobjectid, string a_message )
{
  push_message( a_message_type, a_targetobjectid, a_message, push_message_cb0 );
}


/// <summary>
/// Boxer for a_message_type; box1 is an identical uint boxer for a_targetobjectid.
/// </summary>
private static Func<
    uint,
    object> push_message_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
private static Func<
    uint,
    object> push_message_box1 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// String boxer for a_message in the third position.
/// </summary>
private static Func<
    string,
    object> push_message_box2 = (string x) => BoxerTags.Box(BoxerTag<string>.Tag, x);
/// <summary>
/// Boxes two uints and a string in parameter order and sends them together; the callback gets all
/// three originals.
/// </summary>
public void push_message( uint a_message_type, uint a_targetobjectid, string a_message, Action<
    uint,
    uint,
    string,
    IAsyncResult,
    Exception> f )
{
    // Index 0 is the message type, 1 the target object id and 2 the text.
    var args = new object[] {
      push_message_box0(a_message_type),
      push_message_box1(a_targetobjectid),
      push_message_box2(a_message),
    };
    this.Send(
        args,
        630189098760565654ul,
        210UL,
        1UL,
        (a, e) => f(a_message_type, a_targetobjectid, a_message, a, e));
}

public void Sendpush_message( uint a_message_type, uint a_targetobjectid, string a_message )
{
    this.push_message( a_message_type, a_targetobjectid, a_message );
}

public void Sendpush_message( uint a_message_type, uint a_targetobjectid, string a_message, Action<
    uint,
    uint,
    string,
    IAsyncResult,
    Exception> f )
{
    this.push_message( a_message_type, a_targetobjectid, a_message, f );
}

/// <summary>
/// Raw-array form taking one object[] per parameter and a shared count.
/// </summary>
public void Sendpush_message( object[] a_message_type, object[] a_targetobjectid, object[] a_message, uint a_element_count )
{
  object[] new_a_message_type = new object[a_element_count];
  // a_message_type is copied first and throws when it is null or short.
  Array.Copy( a_message_type, new_a_message_type, a_element_count );
  var args = new object[] {
      new_a_message_type,
    };
    this.Send(
        args,
        630189098760565654ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_targetobjectid = new object[a_element_count];
  // a_targetobjectid is copied under the same count.
  Array.Copy( a_targetobjectid, new_a_targetobjectid, a_element_count );
  var args1 = new object[] {
      new_a_targetobjectid,
    };
    this.Send(
        args1,
        630189098760565654ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_message = new object[a_element_count];
  // a_message is copied under the same count.
  Array.Copy( a_message, new_a_message, a_element_count );
  var args2 = new object[] {
      new_a_message,
    };
    this.Send(
        args2,
        630189098760565654ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives a_cl_time.
/// </summary>
private static Action<
    ulong,
    IAsyncResult,
    Exception> ping_up_cb0 = (a_cl_time,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_cl_time with no completion handling.
/// </summary>
public void ping_up( ulong a_cl_time )
{
  ping_up( a_cl_time, ping_up_cb0 );
}


/// <summary>
/// ulong boxer tagged with BoxerTag&lt;ulong&gt;.Tag.
/// </summary>
private static Func<
    ulong,
    object> ping_up_box0 = (ulong x) => BoxerTags.Box(BoxerTag<ulong>.Tag, x);
/// <summary>
/// Boxes a_cl_time and sends it alone; the callback gets the original ulong.
/// </summary>
public void ping_up( ulong a_cl_time, Action<
    ulong,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      ping_up_box0(a_cl_time),
    };
    this.Send(
        args,
        30738920111980433ul,
        210UL,
        1UL,
        (a, e) => f(a_cl_time, a, e));
}

public void Sendping_up( ulong a_cl_time )
{
    this.ping_up( a_cl_time );
}

public void Sendping_up( ulong a_cl_time, Action<
    ulong,
    IAsyncResult,
    Exception> f )
{
    this.ping_up( a_cl_time, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendping_up( object[] a_cl_time, uint a_element_count )
{
  object[] new_a_cl_time = new object[a_element_count];
  // The copy is limited to a_element_count entries.
  Array.Copy( a_cl_time, new_a_cl_time, a_element_count );
  var args = new object[] {
      new_a_cl_time,
    };
    this.Send(
        args,
        30738920111980433ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for suggestion_surrender.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> suggestion_surrender_cb0 = (a_dummy,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_dummy with no completion handling.
/// </summary>
public void suggestion_surrender( uint a_dummy )
{
  suggestion_surrender( a_dummy, suggestion_surrender_cb0 );
}


private static Func<
    uint,
    object> suggestion_surrender_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_dummy and sends it alone.
/// </summary>
public void suggestion_surrender( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      suggestion_surrender_box0(a_dummy),
    };
    this.Send(
        args,
        771119858326840267ul,
        210UL,
        1UL,
        (a, e) => f(a_dummy, a, e));
}

public void Sendsuggestion_surrender( uint a_dummy )
{
    this.suggestion_surrender( a_dummy );
}

public void Sendsuggestion_surrender( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.suggestion_surrender( a_dummy, f );
}

/// <summary>
/// Raw-array variant with the same literal.
/// </summary>
public void Sendsuggestion_surrender( object[] a_dummy, uint a_element_count )
{
  object[] new_a_dummy = new object[a_element_count];
  // Throws on a null or short source.
  Array.Copy( a_dummy, new_a_dummy, a_element_count );
  var args = new object[] {
      new_a_dummy,
    };
    this.Send(
        args,
        771119858326840267ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives the target object id and the respawn location id.
/// </summary>
private static Action<
    uint,
    uint,
    IAsyncResult,
    Exception> use_respawncoin_cb0 = (a_targetobjectid,
                        a_respawnlocationid,
                        ar,
                        e) => { };
/// <summary>
/// Sends both ids with no completion handling.
/// </summary>
public void use_respawncoin( uint a_targetobjectid, uint a_respawnlocationid )
{
  use_respawncoin( a_targetobjectid, a_respawnlocationid, use_respawncoin_cb0 );
}


/// <summary>
/// Boxer for a_targetobjectid; box1 is identical and handles a_respawnlocationid.
/// </summary>
private static Func<
    uint,
    object> use_respawncoin_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
private static Func<
    uint,
    object> use_respawncoin_box1 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes both uints into args in parameter order and sends them under a literal that differs from
/// use_continuecoin's and use_stone_respawn's.
/// </summary>
public void use_respawncoin( uint a_targetobjectid, uint a_respawnlocationid, Action<
    uint,
    uint,
    IAsyncResult,
    Exception> f )
{
    // Index 0 is the target id and index 1 the location id.
    var args = new object[] {
      use_respawncoin_box0(a_targetobjectid),
      use_respawncoin_box1(a_respawnlocationid),
    };
    this.Send(
        args,
        889409046952087692ul,
        210UL,
        1UL,
        (a, e) => f(a_targetobjectid, a_respawnlocationid, a, e));
}

public void Senduse_respawncoin( uint a_targetobjectid, uint a_respawnlocationid )
{
    this.use_respawncoin( a_targetobjectid, a_respawnlocationid );
}

public void Senduse_respawncoin( uint a_targetobjectid, uint a_respawnlocationid, Action<
    uint,
    uint,
    IAsyncResult,
    Exception> f )
{
    this.use_respawncoin( a_targetobjectid, a_respawnlocationid, f );
}

/// <summary>
/// Raw-array form taking two object[] and a shared count.
/// </summary>
public void Senduse_respawncoin( object[] a_targetobjectid, object[] a_respawnlocationid, uint a_element_count )
{
  object[] new_a_targetobjectid = new object[a_element_count];
  // a_targetobjectid is copied first and throws when it is null or short.
  Array.Copy( a_targetobjectid, new_a_targetobjectid, a_element_count );
  var args = new object[] {
      new_a_targetobjectid,
    };
    this.Send(
        args,
        889409046952087692ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_respawnlocationid = new object[a_element_count];
  // a_respawnlocationid is copied under the same count.
  Array.Copy( a_respawnlocationid, new_a_respawnlocationid, a_element_count );
  var args1 = new object[] {
      new_a_respawnlocationid,
    };
    this.Send(
        args1,
        889409046952087692ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives the slot number.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_character_select_cb0 = (a_slotno,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_slotno with no completion handling.
/// </summary>
public void request_character_select( uint a_slotno )
{
  request_character_select( a_slotno, request_character_select_cb0 );
}


private static Func<
    uint,
    object> request_character_select_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_slotno and sends it alone; the callback gets it back.
/// </summary>
public void request_character_select( uint a_slotno, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_character_select_box0(a_slotno),
    };
    this.Send(
        args,
        950891260929885295ul,
        210UL,
        1UL,
        (a, e) => f(a_slotno, a, e));
}

public void Sendrequest_character_select( uint a_slotno )
{
    this.request_character_select( a_slotno );
}

public void Sendrequest_character_select( uint a_slotno, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_character_select( a_slotno, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendrequest_character_select( object[] a_slotno, uint a_element_count )
{
  object[] new_a_slotno = new object[a_element_count];
  // The copy is limited to a_element_count entries.
  Array.Copy( a_slotno, new_a_slotno, a_element_count );
  var args = new object[] {
      new_a_slotno,
    };
    this.Send(
        args,
        950891260929885295ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives a_sv_time.
/// </summary>
private static Action<
    ulong,
    IAsyncResult,
    Exception> ping_down_return_cb0 = (a_sv_time,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_sv_time with no completion handling.
/// </summary>
public void ping_down_return( ulong a_sv_time )
{
  ping_down_return( a_sv_time, ping_down_return_cb0 );
}


/// <summary>
/// ulong boxer for the single time value.
/// </summary>
private static Func<
    ulong,
    object> ping_down_return_box0 = (ulong x) => BoxerTags.Box(BoxerTag<ulong>.Tag, x);
/// <summary>
/// Boxes a_sv_time and sends it alone, under a literal that differs from ping_up's and pong_up's.
/// </summary>
public void ping_down_return( ulong a_sv_time, Action<
    ulong,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      ping_down_return_box0(a_sv_time),
    };
    this.Send(
        args,
        995058068917956858ul,
        210UL,
        1UL,
        (a, e) => f(a_sv_time, a, e));
}

public void Sendping_down_return( ulong a_sv_time )
{
    this.ping_down_return( a_sv_time );
}

public void Sendping_down_return( ulong a_sv_time, Action<
    ulong,
    IAsyncResult,
    Exception> f )
{
    this.ping_down_return( a_sv_time, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendping_down_return( object[] a_sv_time, uint a_element_count )
{
  object[] new_a_sv_time = new object[a_element_count];
  // Throws if a_sv_time is null or shorter than the count.
  Array.Copy( a_sv_time, new_a_sv_time, a_element_count );
  var args = new object[] {
      new_a_sv_time,
    };
    this.Send(
        args,
        995058068917956858ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback typed on abnormal_status_struct[].
/// </summary>
private static Action<
    abnormal_status_struct[],
    IAsyncResult,
    Exception> add_abnormal_status_cb0 = (a_status,
                        ar,
                        e) => { };
/// <summary>
/// Sends the status entries with no completion handling.
/// </summary>
public void add_abnormal_status( abnormal_status_struct[] a_status )
{
  add_abnormal_status( a_status, add_abnormal_status_cb0 );
}


/// <summary>
/// Element boxer through abnormal_status_structExtensions.Box.
/// </summary>
private static Func<
    abnormal_status_struct,
    object> add_abnormal_status_box0 = (abnormal_status_struct x) => abnormal_status_structExtensions.Box(BoxerTag<abnormal_status_struct>.Tag, x);
/// <summary>
/// Extends the boxer over a_status and sends it alone; the callback gets the original array.
/// </summary>
public void add_abnormal_status( abnormal_status_struct[] a_status, Action<
    abnormal_status_struct[],
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      BoxerTags.Extend(add_abnormal_status_box0)(a_status),
    };
    this.Send(
        args,
        645284961074686821ul,
        210UL,
        1UL,
        (a, e) => f(a_status, a, e));
}

public void Sendadd_abnormal_status( abnormal_status_struct[] a_status )
{
    this.add_abnormal_status( a_status );
}

public void Sendadd_abnormal_status( abnormal_status_struct[] a_status, Action<
    abnormal_status_struct[],
    IAsyncResult,
    Exception> f )
{
    this.add_abnormal_status( a_status, f );
}

/// <summary>
/// Status entries that are already boxed, copied and sent without a callback.
/// </summary>
public void Sendadd_abnormal_status( object[] a_status, uint a_element_count )
{
  object[] new_a_status = new object[a_element_count];
  // The copy is limited to a_element_count entries.
  Array.Copy( a_status, new_a_status, a_element_count );
  var args = new object[] {
      new_a_status,
    };
    this.Send(
        args,
        645284961074686821ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives a_target.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_instantparty_exit_cb0 = (a_target,
                        ar,
                        e) => { };
/// <summary>
/// Sends the exit request with no completion handling.
/// </summary>
public void request_instantparty_exit( uint a_target )
{
  request_instantparty_exit( a_target, request_instantparty_exit_cb0 );
}


private static Func<
    uint,
    object> request_instantparty_exit_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_target and sends it alone.
/// </summary>
public void request_instantparty_exit( uint a_target, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_instantparty_exit_box0(a_target),
    };
    this.Send(
        args,
        807495288535835360ul,
        210UL,
        1UL,
        (a, e) => f(a_target, a, e));
}

public void Sendrequest_instantparty_exit( uint a_target )
{
    this.request_instantparty_exit( a_target );
}

public void Sendrequest_instantparty_exit( uint a_target, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_instantparty_exit( a_target, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendrequest_instantparty_exit( object[] a_target, uint a_element_count )
{
  object[] new_a_target = new object[a_element_count];
  // Throws on a null or short source.
  Array.Copy( a_target, new_a_target, a_element_count );
  var args = new object[] {
      new_a_target,
    };
    this.Send(
        args,
        807495288535835360ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for request_npc_param.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_npc_param_cb0 = (a_dummy,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_dummy with no completion handling.
/// </summary>
public void request_npc_param( uint a_dummy )
{
  request_npc_param( a_dummy, request_npc_param_cb0 );
}


private static Func<
    uint,
    object> request_npc_param_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_dummy and sends it, with the caller's callback wrapped.
/// </summary>
public void request_npc_param( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_npc_param_box0(a_dummy),
    };
    this.Send(
        args,
        118879966483935502ul,
        210UL,
        1UL,
        (a, e) => f(a_dummy, a, e));
}

public void Sendrequest_npc_param( uint a_dummy )
{
    this.request_npc_param( a_dummy );
}

public void Sendrequest_npc_param( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_npc_param( a_dummy, f );
}

/// <summary>
/// Raw-array form with the same literal.
/// </summary>
public void Sendrequest_npc_param( object[] a_dummy, uint a_element_count )
{
  object[] new_a_dummy = new object[a_element_count];
  // The copy is limited to the count.
  Array.Copy( a_dummy, new_a_dummy, a_element_count );
  var args = new object[] {
      new_a_dummy,
    };
    this.Send(
        args,
        118879966483935502ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback with a uint slot followed by two uint[] slots.
/// </summary>
private static Action<
    uint,
    uint[],
    uint[],
    IAsyncResult,
    Exception> request_status_add_value_update_cb0 = (a_id,
                        a_value_index,
                        a_add_values,
                        ar,
                        e) => { };
/// <summary>
/// Sends the id, the value indices and the added values with no completion handling.
/// </summary>
public void request_status_add_value_update( uint a_id, uint[] a_value_index, uint[] a_add_values )
{
  request_status_add_value_update( a_id, a_value_index, a_add_values, request_status_add_value_update_cb0 );
}


/// <summary>
/// Boxer for the scalar a_id.
/// </summary>
private static Func<
    uint,
    object> request_status_add_value_update_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// box1 and box2 are uint boxers that Extend applies to the two arrays.
/// </summary>
private static Func<
    uint,
    object> request_status_add_value_update_box1 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
private static Func<
    uint,
    object> request_status_add_value_update_box2 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_id directly and both arrays through Extend, in parameter order, and sends them together.
/// The arrays are passed as given; nothing here checks that their lengths match.
/// </summary>
public void request_status_add_value_update( uint a_id, uint[] a_value_index, uint[] a_add_values, Action<
    uint,
    uint[],
    uint[],
    IAsyncResult,
    Exception> f )
{
    // Index 0 holds the boxed id, 1 the extended a_value_index and 2 the extended a_add_values.
    var args = new object[] {
      request_status_add_value_update_box0(a_id),
      BoxerTags.Extend(request_status_add_value_update_box1)(a_value_index),
      BoxerTags.Extend(request_status_add_value_update_box2)(a_add_values),
    };
    this.Send(
        args,
        81958356219754457ul,
        210UL,
        1UL,
        (a, e) => f(a_id, a_value_index, a_add_values, a, e));
}

public void Sendrequest_status_add_value_update( uint a_id, uint[] a_value_index, uint[] a_add_values )
{
    this.request_status_add_value_update( a_id, a_value_index, a_add_values );
}

public void Sendrequest_status_add_value_update( uint a_id, uint[] a_value_index, uint[] a_add_values, Action<
    uint,
    uint[],
    uint[],
    IAsyncResult,
    Exception> f )
{
    this.request_status_add_value_update( a_id, a_value_index, a_add_values, f );
}

/// <summary>
/// Raw-array form taking one object[] per parameter and a shared count.
/// </summary>
public void Sendrequest_status_add_value_update( object[] a_id, object[] a_value_index, object[] a_add_values, uint a_element_count )
{
  object[] new_a_id = new object[a_element_count];
  // a_id is copied first and throws when it is null or short.
  Array.Copy( a_id, new_a_id, a_element_count );
  var args = new object[] {
      new_a_id,
    };
    this.Send(
        args,
        81958356219754457ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_value_index = new object[a_element_count];
  // a_value_index is copied under the same count.
  Array.Copy( a_value_index, new_a_value_index, a_element_count );
  var args1 = new object[] {
      new_a_value_index,
    };
    this.Send(
        args1,
        81958356219754457ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_add_values = new object[a_element_count];
  // a_add_values is copied under the same count.
  Array.Copy( a_add_values, new_a_add_values, a_element_count );
  var args2 = new object[] {
      new_a_add_values,
    };
    this.Send(
        args2,
        81958356219754457ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for request_start_action.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_start_action_cb0 = (a_dummy,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_dummy with no completion handling.
/// </summary>
public void request_start_action( uint a_dummy )
{
  request_start_action( a_dummy, request_start_action_cb0 );
}


private static Func<
    uint,
    object> request_start_action_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_dummy and sends it alone.
/// </summary>
public void request_start_action( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_start_action_box0(a_dummy),
    };
    this.Send(
        args,
        481755009663387298ul,
        210UL,
        1UL,
        (a, e) => f(a_dummy, a, e));
}

public void Sendrequest_start_action( uint a_dummy )
{
    this.request_start_action( a_dummy );
}

public void Sendrequest_start_action( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_start_action( a_dummy, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendrequest_start_action( object[] a_dummy, uint a_element_count )
{
  object[] new_a_dummy = new object[a_element_count];
  // The copy is limited to a_element_count entries.
  Array.Copy( a_dummy, new_a_dummy, a_element_count );
  var args = new object[] {
      new_a_dummy,
    };
    this.Send(
        args,
        481755009663387298ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for request_match_result.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_match_result_cb0 = (a_dummy,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_dummy with no completion handling.
/// </summary>
public void request_match_result( uint a_dummy )
{
  request_match_result( a_dummy, request_match_result_cb0 );
}


private static Func<
    uint,
    object> request_match_result_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_dummy and sends it; the callback gets it back.
/// </summary>
public void request_match_result( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_match_result_box0(a_dummy),
    };
    this.Send(
        args,
        351002258167428076ul,
        210UL,
        1UL,
        (a, e) => f(a_dummy, a, e));
}

public void Sendrequest_match_result( uint a_dummy )
{
    this.request_match_result( a_dummy );
}

public void Sendrequest_match_result( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_match_result( a_dummy, f );
}

/// <summary>
/// Raw-array variant with the same literal.
/// </summary>
public void Sendrequest_match_result( object[] a_dummy, uint a_element_count )
{
  object[] new_a_dummy = new object[a_element_count];
  // Throws on a null or short source.
  Array.Copy( a_dummy, new_a_dummy, a_element_count );
  var args = new object[] {
      new_a_dummy,
    };
    this.Send(
        args,
        351002258167428076ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives the object id and the chat text.
/// </summary>
private static Action<
    uint,
    string,
    IAsyncResult,
    Exception> request_send_chat_cb0 = (a_objectid,
                        a_message,
                        ar,
                        e) => { };
/// <summary>
/// Sends the chat message with no completion handling.
/// </summary>
public void request_send_chat( uint a_objectid, string a_message )
{
  request_send_chat( a_objectid, a_message, request_send_chat_cb0 );
}


/// <summary>
/// uint boxer for a_objectid.
/// </summary>
private static Func<
    uint,
    object> request_send_chat_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// String boxer for a_message.
/// </summary>
private static Func<
    string,
    object> request_send_chat_box1 = (string x) => BoxerTags.Box(BoxerTag<string>.Tag, x);
/// <summary>
/// Boxes the id and the text in parameter order and sends them together; the callback gets both
/// originals.
/// </summary>
public void request_send_chat( uint a_objectid, string a_message, Action<
    uint,
    string,
    IAsyncResult,
    Exception> f )
{
    // Index 0 is the object id and index 1 the message text.
    var args = new object[] {
      request_send_chat_box0(a_objectid),
      request_send_chat_box1(a_message),
    };
    this.Send(
        args,
        298032016199383523ul,
        210UL,
        1UL,
        (a, e) => f(a_objectid, a_message, a, e));
}

public void Sendrequest_send_chat( uint a_objectid, string a_message )
{
    this.request_send_chat( a_objectid, a_message );
}

public void Sendrequest_send_chat( uint a_objectid, string a_message, Action<
    uint,
    string,
    IAsyncResult,
    Exception> f )
{
    this.request_send_chat( a_objectid, a_message, f );
}

/// <summary>
/// Raw-array form taking two object[] and a shared count.
/// </summary>
public void Sendrequest_send_chat( object[] a_objectid, object[] a_message, uint a_element_count )
{
  object[] new_a_objectid = new object[a_element_count];
  // a_objectid is copied first and throws when it is null or short.
  Array.Copy( a_objectid, new_a_objectid, a_element_count );
  var args = new object[] {
      new_a_objectid,
    };
    this.Send(
        args,
        298032016199383523ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_message = new object[a_element_count];
  // a_message is copied under the same count.
  Array.Copy( a_message, new_a_message, a_element_count );
  var args1 = new object[] {
      new_a_message,
    };
    this.Send(
        args1,
        298032016199383523ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives a_mode.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_fishing_start_cb0 = (a_mode,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_mode with no completion handling.
/// </summary>
public void request_fishing_start( uint a_mode )
{
  request_fishing_start( a_mode, request_fishing_start_cb0 );
}


private static Func<
    uint,
    object> request_fishing_start_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_mode as a uint and sends it alone.
/// </summary>
public void request_fishing_start( uint a_mode, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_fishing_start_box0(a_mode),
    };
    this.Send(
        args,
        82777231798842882ul,
        210UL,
        1UL,
        (a, e) => f(a_mode, a, e));
}

public void Sendrequest_fishing_start( uint a_mode )
{
    this.request_fishing_start( a_mode );
}

public void Sendrequest_fishing_start( uint a_mode, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_fishing_start( a_mode, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendrequest_fishing_start( object[] a_mode, uint a_element_count )
{
  object[] new_a_mode = new object[a_element_count];
  // The copy is limited to a_element_count entries.
  Array.Copy( a_mode, new_a_mode, a_element_count );
  var args = new object[] {
      new_a_mode,
    };
    this.Send(
        args,
        82777231798842882ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives a_visibleflag.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_avatar_visibleflag_change_cb0 = (a_visibleflag,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_visibleflag with no completion handling.
/// </summary>
public void request_avatar_visibleflag_change( uint a_visibleflag )
{
  request_avatar_visibleflag_change( a_visibleflag, request_avatar_visibleflag_change_cb0 );
}


private static Func<
    uint,
    object> request_avatar_visibleflag_change_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_visibleflag as a uint and sends it.
/// </summary>
public void request_avatar_visibleflag_change( uint a_visibleflag, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_avatar_visibleflag_change_box0(a_visibleflag),
    };
    this.Send(
        args,
        91298599817293125ul,
        210UL,
        1UL,
        (a, e) => f(a_visibleflag, a, e));
}

public void Sendrequest_avatar_visibleflag_change( uint a_visibleflag )
{
    this.request_avatar_visibleflag_change( a_visibleflag );
}

public void Sendrequest_avatar_visibleflag_change( uint a_visibleflag, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_avatar_visibleflag_change( a_visibleflag, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendrequest_avatar_visibleflag_change( object[] a_visibleflag, uint a_element_count )
{
  object[] new_a_visibleflag = new object[a_element_count];
  // Throws if the source is null or shorter than the count.
  Array.Copy( a_visibleflag, new_a_visibleflag, a_element_count );
  var args = new object[] {
      new_a_visibleflag,
    };
    this.Send(
        args,
        91298599817293125ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives a_stage_object_id.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_respawn_cb0 = (a_stage_object_id,
                        ar,
                        e) => { };
/// <summary>
/// Sends the respawn request with no completion handling.
/// </summary>
public void request_respawn( uint a_stage_object_id )
{
  request_respawn( a_stage_object_id, request_respawn_cb0 );
}


private static Func<
    uint,
    object> request_respawn_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_stage_object_id and sends it alone; the callback gets it back.
/// </summary>
public void request_respawn( uint a_stage_object_id, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_respawn_box0(a_stage_object_id),
    };
    this.Send(
        args,
        464421859675115758ul,
        210UL,
        1UL,
        (a, e) => f(a_stage_object_id, a, e));
}

public void Sendrequest_respawn( uint a_stage_object_id )
{
    this.request_respawn( a_stage_object_id );
}

public void Sendrequest_respawn( uint a_stage_object_id, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_respawn( a_stage_object_id, f );
}

/// <summary>
/// Raw-array form, with no callback.
/// </summary>
public void Sendrequest_respawn( object[] a_stage_object_id, uint a_element_count )
{
  object[] new_a_stage_object_id = new object[a_element_count];
  // The copy is limited to the count.
  Array.Copy( a_stage_object_id, new_a_stage_object_id, a_element_count );
  var args = new object[] {
      new_a_stage_object_id,
    };
    this.Send(
        args,
        464421859675115758ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback typed on objecttarget_struct[].
/// </summary>
private static Action<
    objecttarget_struct[],
    IAsyncResult,
    Exception> broadcast_objecttargets_cb0 = (a_targets,
                        ar,
                        e) => { };
/// <summary>
/// Sends the object targets with no completion handling.
/// </summary>
public void broadcast_objecttargets( objecttarget_struct[] a_targets )
{
  broadcast_objecttargets( a_targets, broadcast_objecttargets_cb0 );
}


/// <summary>
/// Element boxer through objecttarget_structExtensions.Box.
/// </summary>
private static Func<
    objecttarget_struct,
    object> broadcast_objecttargets_box0 = (objecttarget_struct x) => objecttarget_structExtensions.Box(BoxerTag<objecttarget_struct>.Tag, x);
/// <summary>
/// Extends the boxer over a_targets and sends it alone, under a literal that differs from
/// broadcast_vectortargets's.
/// </summary>
public void broadcast_objecttargets( objecttarget_struct[] a_targets, Action<
    objecttarget_struct[],
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      BoxerTags.Extend(broadcast_objecttargets_box0)(a_targets),
    };
    this.Send(
        args,
        91222189932606539ul,
        210UL,
        1UL,
        (a, e) => f(a_targets, a, e));
}

public void Sendbroadcast_objecttargets( objecttarget_struct[] a_targets )
{
    this.broadcast_objecttargets( a_targets );
}

public void Sendbroadcast_objecttargets( objecttarget_struct[] a_targets, Action<
    objecttarget_struct[],
    IAsyncResult,
    Exception> f )
{
    this.broadcast_objecttargets( a_targets, f );
}

/// <summary>
/// Path for targets that are already boxed, with no callback.
/// </summary>
public void Sendbroadcast_objecttargets( object[] a_targets, uint a_element_count )
{
  object[] new_a_targets = new object[a_element_count];
  // Throws on a null or short source.
  Array.Copy( a_targets, new_a_targets, a_element_count );
  var args = new object[] {
      new_a_targets,
    };
    this.Send(
        args,
        91222189932606539ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives a_memberdetail.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_standbyroom_update_slotmemberstatus_cb0 = (a_memberdetail,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_memberdetail with no completion handling.
/// </summary>
public void request_standbyroom_update_slotmemberstatus( uint a_memberdetail )
{
  request_standbyroom_update_slotmemberstatus( a_memberdetail, request_standbyroom_update_slotmemberstatus_cb0 );
}


private static Func<
    uint,
    object> request_standbyroom_update_slotmemberstatus_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_memberdetail as a uint and sends it alone.
/// </summary>
public void request_standbyroom_update_slotmemberstatus( uint a_memberdetail, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_standbyroom_update_slotmemberstatus_box0(a_memberdetail),
    };
    this.Send(
        args,
        614327355033878331ul,
        210UL,
        1UL,
        (a, e) => f(a_memberdetail, a, e));
}

public void Sendrequest_standbyroom_update_slotmemberstatus( uint a_memberdetail )
{
    this.request_standbyroom_update_slotmemberstatus( a_memberdetail );
}

public void Sendrequest_standbyroom_update_slotmemberstatus( uint a_memberdetail, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_standbyroom_update_slotmemberstatus( a_memberdetail, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendrequest_standbyroom_update_slotmemberstatus( object[] a_memberdetail, uint a_element_count )
{
  object[] new_a_memberdetail = new object[a_element_count];
  // The copy is limited to a_element_count entries.
  Array.Copy( a_memberdetail, new_a_memberdetail, a_element_count );
  var args = new object[] {
      new_a_memberdetail,
    };
    this.Send(
        args,
        614327355033878331ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback with two uint slots and a string slot, in parameter order.
/// </summary>
private static Action<
    uint,
    uint,
    string,
    IAsyncResult,
    Exception> request_connection_change_cb0 = (a_ipaddress,
                        a_port,
                        a_token,
                        ar,
                        e) => { };
/// <summary>
/// Sends the connection-change request with no completion handling.
/// </summary>
public void request_connection_change( uint a_ipaddress, uint a_port, string a_token )
{
  request_connection_change( a_ipaddress, a_port, a_token, request_connection_change_cb0 );
}


/// <summary>
/// uint boxer for a_ipaddress; box1 is an identical boxer for a_port.
/// </summary>
private static Func<
    uint,
    object> request_connection_change_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
private static Func<
    uint,
    object> request_connection_change_box1 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// String boxer for a_token.
/// </summary>
private static Func<
    string,
    object> request_connection_change_box2 = (string x) => BoxerTags.Box(BoxerTag<string>.Tag, x);
/// <summary>
/// Boxes the two uints and the string in parameter order and sends them together; the callback gets
/// all three originals.
/// </summary>
public void request_connection_change( uint a_ipaddress, uint a_port, string a_token, Action<
    uint,
    uint,
    string,
    IAsyncResult,
    Exception> f )
{
    // Index 0 holds a_ipaddress, 1 a_port and 2 a_token.
    var args = new object[] {
      request_connection_change_box0(a_ipaddress),
      request_connection_change_box1(a_port),
      request_connection_change_box2(a_token),
    };
    this.Send(
        args,
        254057751247231856ul,
        210UL,
        1UL,
        (a, e) => f(a_ipaddress, a_port, a_token, a, e));
}

public void Sendrequest_connection_change( uint a_ipaddress, uint a_port, string a_token )
{
    this.request_connection_change( a_ipaddress, a_port, a_token );
}

public void Sendrequest_connection_change( uint a_ipaddress, uint a_port, string a_token, Action<
    uint,
    uint,
    string,
    IAsyncResult,
    Exception> f )
{
    this.request_connection_change( a_ipaddress, a_port, a_token, f );
}

/// <summary>
/// Raw-array form that copies all three parameter arrays to one count and sends them together in a
/// single Send.
/// </summary>
public void Sendrequest_connection_change( object[] a_ipaddress, object[] a_port, object[] a_token, uint a_element_count )
{
  object[] new_a_ipaddress = new object[a_element_count];
  // Each copy needs at least a_element_count entries. For a count of 1, one-element arrays for all
  // three parameters copy fine, while an empty a_token throws at its copy before Send.
  Array.Copy( a_ipaddress, new_a_ipaddress, a_element_count );
  object[] new_a_port = new object[a_element_count];
  Array.Copy( a_port, new_a_port, a_element_count );
  object[] new_a_token = new object[a_element_count];
  Array.Copy( a_token, new_a_token, a_element_count );
  // args holds the three copied arrays in parameter order.
  var args = new object[] {
      new_a_ipaddress,
      new_a_port,
      new_a_token,
    };
    this.Send(
        args,
        254057751247231856ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives the object id.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_stamina_information_cb0 = (a_objectid,
                        ar,
                        e) => { };
/// <summary>
/// Sends the object id with no completion handling.
/// </summary>
public void request_stamina_information( uint a_objectid )
{
  request_stamina_information( a_objectid, request_stamina_information_cb0 );
}


private static Func<
    uint,
    object> request_stamina_information_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_objectid and sends it alone.
/// </summary>
public void request_stamina_information( uint a_objectid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_stamina_information_box0(a_objectid),
    };
    this.Send(
        args,
        80149448817554133ul,
        210UL,
        1UL,
        (a, e) => f(a_objectid, a, e));
}

public void Sendrequest_stamina_information( uint a_objectid )
{
    this.request_stamina_information( a_objectid );
}

public void Sendrequest_stamina_information( uint a_objectid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_stamina_information( a_objectid, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendrequest_stamina_information( object[] a_objectid, uint a_element_count )
{
  object[] new_a_objectid = new object[a_element_count];
  // The copy is limited to the count.
  Array.Copy( a_objectid, new_a_objectid, a_element_count );
  var args = new object[] {
      new_a_objectid,
    };
    this.Send(
        args,
        80149448817554133ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for request_temporary_leaving.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_temporary_leaving_cb0 = (a_dummy,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_dummy with no completion handling.
/// </summary>
public void request_temporary_leaving( uint a_dummy )
{
  request_temporary_leaving( a_dummy, request_temporary_leaving_cb0 );
}


private static Func<
    uint,
    object> request_temporary_leaving_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_dummy and sends it; the callback gets it back.
/// </summary>
public void request_temporary_leaving( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_temporary_leaving_box0(a_dummy),
    };
    this.Send(
        args,
        792997714681220882ul,
        210UL,
        1UL,
        (a, e) => f(a_dummy, a, e));
}

public void Sendrequest_temporary_leaving( uint a_dummy )
{
    this.request_temporary_leaving( a_dummy );
}

public void Sendrequest_temporary_leaving( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_temporary_leaving( a_dummy, f );
}

/// <summary>
/// Raw-array variant with the same literal.
/// </summary>
public void Sendrequest_temporary_leaving( object[] a_dummy, uint a_element_count )
{
  object[] new_a_dummy = new object[a_element_count];
  // Throws on a null or short source.
  Array.Copy( a_dummy, new_a_dummy, a_element_count );
  var args = new object[] {
      new_a_dummy,
    };
    this.Send(
        args,
        792997714681220882ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback typed on charge_move_struct[].
/// </summary>
private static Action<
    charge_move_struct[],
    IAsyncResult,
    Exception> charge_move_cb0 = (a_movedata,
                        ar,
                        e) => { };
/// <summary>
/// Sends the charge-move entries with no completion handling.
/// </summary>
public void charge_move( charge_move_struct[] a_movedata )
{
  charge_move( a_movedata, charge_move_cb0 );
}


/// <summary>
/// Element boxer through charge_move_structExtensions.Box.
/// </summary>
private static Func<
    charge_move_struct,
    object> charge_move_box0 = (charge_move_struct x) => charge_move_structExtensions.Box(BoxerTag<charge_move_struct>.Tag, x);
/// <summary>
/// Extends the boxer over a_movedata and sends it under a literal that differs from move's.
/// </summary>
public void charge_move( charge_move_struct[] a_movedata, Action<
    charge_move_struct[],
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      BoxerTags.Extend(charge_move_box0)(a_movedata),
    };
    this.Send(
        args,
        307702915404697961ul,
        210UL,
        1UL,
        (a, e) => f(a_movedata, a, e));
}

public void Sendcharge_move( charge_move_struct[] a_movedata )
{
    this.charge_move( a_movedata );
}

public void Sendcharge_move( charge_move_struct[] a_movedata, Action<
    charge_move_struct[],
    IAsyncResult,
    Exception> f )
{
    this.charge_move( a_movedata, f );
}

/// <summary>
/// Path for entries that are already boxed, with no callback.
/// </summary>
public void Sendcharge_move( object[] a_movedata, uint a_element_count )
{
  object[] new_a_movedata = new object[a_element_count];
  // The copy is limited to a_element_count entries.
  Array.Copy( a_movedata, new_a_movedata, a_element_count );
  var args = new object[] {
      new_a_movedata,
    };
    this.Send(
        args,
        307702915404697961ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives the invited object id.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_instantparty_invite_cb0 = (a_targetobjectid,
                        ar,
                        e) => { };
/// <summary>
/// Sends the invitation with no completion handling.
/// </summary>
public void request_instantparty_invite( uint a_targetobjectid )
{
  request_instantparty_invite( a_targetobjectid, request_instantparty_invite_cb0 );
}


private static Func<
    uint,
    object> request_instantparty_invite_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_targetobjectid and sends it alone.
/// </summary>
public void request_instantparty_invite( uint a_targetobjectid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_instantparty_invite_box0(a_targetobjectid),
    };
    this.Send(
        args,
        813765284533762423ul,
        210UL,
        1UL,
        (a, e) => f(a_targetobjectid, a, e));
}

public void Sendrequest_instantparty_invite( uint a_targetobjectid )
{
    this.request_instantparty_invite( a_targetobjectid );
}

public void Sendrequest_instantparty_invite( uint a_targetobjectid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_instantparty_invite( a_targetobjectid, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendrequest_instantparty_invite( object[] a_targetobjectid, uint a_element_count )
{
  object[] new_a_targetobjectid = new object[a_element_count];
  // Throws if the source is null or shorter than the count.
  Array.Copy( a_targetobjectid, new_a_targetobjectid, a_element_count );
  var args = new object[] {
      new_a_targetobjectid,
    };
    this.Send(
        args,
        813765284533762423ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives a_target and the message text.
/// </summary>
private static Action<
    uint,
    string,
    IAsyncResult,
    Exception> push_shout_cb0 = (a_target,
                        a_message,
                        ar,
                        e) => { };
/// <summary>
/// Sends the shout with no completion handling.
/// </summary>
public void push_shout( uint a_target, string a_message )
{
  push_shout( a_target, a_message, push_shout_cb0 );
}


/// <summary>
/// uint boxer for a_target.
/// </summary>
private static Func<
    uint,
    object> push_shout_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// String boxer for a_message.
/// </summary>
private static Func<
    string,
    object> push_shout_box1 = (string x) => BoxerTags.Box(BoxerTag<string>.Tag, x);
/// <summary>
/// Boxes a_target and a_message in parameter order and sends them together.
/// </summary>
public void push_shout( uint a_target, string a_message, Action<
    uint,
    string,
    IAsyncResult,
    Exception> f )
{
    // Index 0 is a_target and index 1 the text.
    var args = new object[] {
      push_shout_box0(a_target),
      push_shout_box1(a_message),
    };
    this.Send(
        args,
        856673894622289620ul,
        210UL,
        1UL,
        (a, e) => f(a_target, a_message, a, e));
}

public void Sendpush_shout( uint a_target, string a_message )
{
    this.push_shout( a_target, a_message );
}

public void Sendpush_shout( uint a_target, string a_message, Action<
    uint,
    string,
    IAsyncResult,
    Exception> f )
{
    this.push_shout( a_target, a_message, f );
}

/// <summary>
/// Raw-array form taking two object[] and a shared count.
/// </summary>
public void Sendpush_shout( object[] a_target, object[] a_message, uint a_element_count )
{
  object[] new_a_target = new object[a_element_count];
  // a_target is copied first and throws when it is null or short.
  Array.Copy( a_target, new_a_target, a_element_count );
  var args = new object[] {
      new_a_target,
    };
    this.Send(
        args,
        856673894622289620ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_message = new object[a_element_count];
  // a_message is copied under the same count.
  Array.Copy( a_message, new_a_message, a_element_count );
  var args1 = new object[] {
      new_a_message,
    };
    this.Send(
        args1,
        856673894622289620ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for end_initialize.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> end_initialize_cb0 = (a_dummy,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_dummy with no completion handling.
/// </summary>
public void end_initialize( uint a_dummy )
{
  end_initialize( a_dummy, end_initialize_cb0 );
}


private static Func<
    uint,
    object> end_initialize_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_dummy and sends it alone.
/// </summary>
public void end_initialize( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      end_initialize_box0(a_dummy),
    };
    this.Send(
        args,
        923399361846500530ul,
        210UL,
        1UL,
        (a, e) => f(a_dummy, a, e));
}

public void Sendend_initialize( uint a_dummy )
{
    this.end_initialize( a_dummy );
}

public void Sendend_initialize( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.end_initialize( a_dummy, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendend_initialize( object[] a_dummy, uint a_element_count )
{
  object[] new_a_dummy = new object[a_element_count];
  // The copy is limited to a_element_count entries.
  Array.Copy( a_dummy, new_a_dummy, a_element_count );
  var args = new object[] {
      new_a_dummy,
    };
    this.Send(
        args,
        923399361846500530ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives a_answertype.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> suggestion_surrender_response_cb0 = (a_answertype,
                        ar,
                        e) => { };
/// <summary>
/// Sends the answer with no completion handling.
/// </summary>
public void suggestion_surrender_response( uint a_answertype )
{
  suggestion_surrender_response( a_answertype, suggestion_surrender_response_cb0 );
}


private static Func<
    uint,
    object> suggestion_surrender_response_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_answertype and sends it under a literal that differs from suggestion_surrender's.
/// </summary>
public void suggestion_surrender_response( uint a_answertype, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      suggestion_surrender_response_box0(a_answertype),
    };
    this.Send(
        args,
        939832037271706647ul,
        210UL,
        1UL,
        (a, e) => f(a_answertype, a, e));
}

public void Sendsuggestion_surrender_response( uint a_answertype )
{
    this.suggestion_surrender_response( a_answertype );
}

public void Sendsuggestion_surrender_response( uint a_answertype, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.suggestion_surrender_response( a_answertype, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendsuggestion_surrender_response( object[] a_answertype, uint a_element_count )
{
  object[] new_a_answertype = new object[a_element_count];
  // Throws on a null or short source.
  Array.Copy( a_answertype, new_a_answertype, a_element_count );
  var args = new object[] {
      new_a_answertype,
    };
    this.Send(
        args,
        939832037271706647ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback with four uint slots followed by a vector2_xz_direction slot.
/// </summary>
private static Action<
    uint,
    uint,
    uint,
    uint,
    vector2_xz_direction,
    IAsyncResult,
    Exception> popbullet_cb0 = (a_objectid,
                        a_bulletobjid,
                        a_skillid,
                        a_actionid,
                        a_position,
                        ar,
                        e) => { };
/// <summary>
/// Sends the bullet data with no completion handling.
/// </summary>
public void popbullet( uint a_objectid, uint a_bulletobjid, uint a_skillid, uint a_actionid, vector2_xz_direction a_position )
{
  popbullet( a_objectid, a_bulletobjid, a_skillid, a_actionid, a_position, popbullet_cb0 );
}


/// <summary>
/// popbullet_box0 through box3 are identical uint boxers, one per id position.
/// </summary>
private static Func<
    uint,
    object> popbullet_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
private static Func<
    uint,
    object> popbullet_box1 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
private static Func<
    uint,
    object> popbullet_box2 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
private static Func<
    uint,
    object> popbullet_box3 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxer for a single vector2_xz_direction through vector2_xz_directionExtensions.Box.
/// </summary>
private static Func<
    vector2_xz_direction,
    object> popbullet_box4 = (vector2_xz_direction x) => vector2_xz_directionExtensions.Box(BoxerTag<vector2_xz_direction>.Tag, x);
/// <summary>
/// Boxes the four ids and the position into args in parameter order and sends them together; the
/// callback gets all five originals.
/// </summary>
public void popbullet( uint a_objectid, uint a_bulletobjid, uint a_skillid, uint a_actionid, vector2_xz_direction a_position, Action<
    uint,
    uint,
    uint,
    uint,
    vector2_xz_direction,
    IAsyncResult,
    Exception> f )
{
    // Indexes 0 to 3 hold the object, bullet, skill and action ids, and index 4 holds the boxed
    // position.
    var args = new object[] {
      popbullet_box0(a_objectid),
      popbullet_box1(a_bulletobjid),
      popbullet_box2(a_skillid),
      popbullet_box3(a_actionid),
      popbullet_box4(a_position),
    };
    // The literal differs from vanishbullet's even though the first four parameters are the same.
    this.Send(
        args,
        270543659922084269ul,
        210UL,
        1UL,
        (a, e) => f(a_objectid, a_bulletobjid, a_skillid, a_actionid, a_position, a, e));
}

/// <summary>
/// Send-prefixed alias for the five-argument, no-callback path.
/// </summary>
public void Sendpopbullet( uint a_objectid, uint a_bulletobjid, uint a_skillid, uint a_actionid, vector2_xz_direction a_position )
{
    this.popbullet( a_objectid, a_bulletobjid, a_skillid, a_actionid, a_position );
}

/// <summary>
/// Callback-taking alias; all five arguments and the callback pass through unchanged.
/// </summary>
public void Sendpopbullet( uint a_objectid, uint a_bulletobjid, uint a_skillid, uint a_actionid, vector2_xz_direction a_position, Action<
    uint,
    uint,
    uint,
    uint,
    vector2_xz_direction,
    IAsyncResult,
    Exception> f )
{
    this.popbullet( a_objectid, a_bulletobjid, a_skillid, a_actionid, a_position, f );
}

/// <summary>
/// Raw-array form taking one object[] per parameter and a shared count.
/// </summary>
public void Sendpopbullet( object[] a_objectid, object[] a_bulletobjid, object[] a_skillid, object[] a_actionid, object[] a_position, uint a_element_count )
{
  object[] new_a_objectid = new object[a_element_count];
  // a_objectid is copied first and throws when it is null or short.
  Array.Copy( a_objectid, new_a_objectid, a_element_count );
  var args = new object[] {
      new_a_objectid,
    };
    this.Send(
        args,
        270543659922084269ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_bulletobjid = new object[a_element_count];
  // a_bulletobjid is copied under the same count.
  Array.Copy( a_bulletobjid, new_a_bulletobjid, a_element_count );
  var args1 = new object[] {
      new_a_bulletobjid,
    };
    this.Send(
        args1,
        270543659922084269ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_skillid = new object[a_element_count];
  // a_skillid is copied under the same count.
  Array.Copy( a_skillid, new_a_skillid, a_element_count );
  var args2 = new object[] {
      new_a_skillid,
    };
    this.Send(
        args2,
        270543659922084269ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_actionid = new object[a_element_count];
  // a_actionid is copied under the same count.
  Array.Copy( a_actionid, new_a_actionid, a_element_count );
  var args3 = new object[] {
      new_a_actionid,
    };
    this.Send(
        args3,
        270543659922084269ul,
        210UL,
        1UL,
        (a, e) => { });
  object[] new_a_position = new object[a_element_count];
  // a_position is copied under the same count; its entries are sent without the
  // vector2_xz_direction boxer.
  Array.Copy( a_position, new_a_position, a_element_count );
  var args4 = new object[] {
      new_a_position,
    };
    this.Send(
        args4,
        270543659922084269ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives the stage id.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_object_param_cb0 = (a_stageid,
                        ar,
                        e) => { };
/// <summary>
/// Sends the stage id with no completion handling.
/// </summary>
public void request_object_param( uint a_stageid )
{
  request_object_param( a_stageid, request_object_param_cb0 );
}


private static Func<
    uint,
    object> request_object_param_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_stageid and sends it under a literal that differs from request_stage_param's.
/// </summary>
public void request_object_param( uint a_stageid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_object_param_box0(a_stageid),
    };
    this.Send(
        args,
        863633887293373519ul,
        210UL,
        1UL,
        (a, e) => f(a_stageid, a, e));
}

public void Sendrequest_object_param( uint a_stageid )
{
    this.request_object_param( a_stageid );
}

public void Sendrequest_object_param( uint a_stageid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_object_param( a_stageid, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendrequest_object_param( object[] a_stageid, uint a_element_count )
{
  object[] new_a_stageid = new object[a_element_count];
  // The copy is limited to the count.
  Array.Copy( a_stageid, new_a_stageid, a_element_count );
  var args = new object[] {
      new_a_stageid,
    };
    this.Send(
        args,
        863633887293373519ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback that receives the battle map id.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_change_battlemap_cb0 = (a_changebattlemapid,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_changebattlemapid with no completion handling.
/// </summary>
public void request_change_battlemap( uint a_changebattlemapid )
{
  request_change_battlemap( a_changebattlemapid, request_change_battlemap_cb0 );
}


private static Func<
    uint,
    object> request_change_battlemap_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_changebattlemapid and sends it alone.
/// </summary>
public void request_change_battlemap( uint a_changebattlemapid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_change_battlemap_box0(a_changebattlemapid),
    };
    this.Send(
        args,
        599620163310974905ul,
        210UL,
        1UL,
        (a, e) => f(a_changebattlemapid, a, e));
}

public void Sendrequest_change_battlemap( uint a_changebattlemapid )
{
    this.request_change_battlemap( a_changebattlemapid );
}

public void Sendrequest_change_battlemap( uint a_changebattlemapid, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_change_battlemap( a_changebattlemapid, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendrequest_change_battlemap( object[] a_changebattlemapid, uint a_element_count )
{
  object[] new_a_changebattlemapid = new object[a_element_count];
  // Throws on a null or short source.
  Array.Copy( a_changebattlemapid, new_a_changebattlemapid, a_element_count );
  var args = new object[] {
      new_a_changebattlemapid,
    };
    this.Send(
        args,
        599620163310974905ul,
        210UL,
        1UL,
        (a, e) => { });
}



/// <summary>
/// No-op default callback for request_return_temporary_leaving.
/// </summary>
private static Action<
    uint,
    IAsyncResult,
    Exception> request_return_temporary_leaving_cb0 = (a_dummy,
                        ar,
                        e) => { };
/// <summary>
/// Sends a_dummy with no completion handling.
/// </summary>
public void request_return_temporary_leaving( uint a_dummy )
{
  request_return_temporary_leaving( a_dummy, request_return_temporary_leaving_cb0 );
}


private static Func<
    uint,
    object> request_return_temporary_leaving_box0 = (uint x) => BoxerTags.Box(BoxerTag<uint>.Tag, x);
/// <summary>
/// Boxes a_dummy and sends it under a literal that differs from request_temporary_leaving's.
/// </summary>
public void request_return_temporary_leaving( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    var args = new object[] {
      request_return_temporary_leaving_box0(a_dummy),
    };
    this.Send(
        args,
        488645701648875553ul,
        210UL,
        1UL,
        (a, e) => f(a_dummy, a, e));
}

public void Sendrequest_return_temporary_leaving( uint a_dummy )
{
    this.request_return_temporary_leaving( a_dummy );
}

public void Sendrequest_return_temporary_leaving( uint a_dummy, Action<
    uint,
    IAsyncResult,
    Exception> f )
{
    this.request_return_temporary_leaving( a_dummy, f );
}

/// <summary>
/// Raw-array variant, with no callback.
/// </summary>
public void Sendrequest_return_temporary_leaving( object[] a_dummy, uint a_element_count )
{
  object[] new_a_dummy = new object[a_element_count];
  // The copy is limited to a_element_count entries.
  Array.Copy( a_dummy, new_a_dummy, a_element_count );
  var args = new object[] {
      new_a_dummy,
    };
    this.Send(
        args,
        488645701648875553ul,
        210UL,
        1UL,
        (a, e) => { });
}


};

} }
