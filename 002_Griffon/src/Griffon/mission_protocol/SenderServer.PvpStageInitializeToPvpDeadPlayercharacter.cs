/*
 * Turns typed call arguments into boxed object arrays and hands them to the inherited Send, with
 * one group of methods per message kind. Each kind has a no-callback overload that passes a
 * do-nothing callback, and a callback overload that boxes every argument in parameter order and
 * calls Send with a fixed 64-bit constant, 210u and 1u. Each kind also has Send-prefixed aliases
 * of both overloads. A batch overload per kind takes one object[] per parameter plus a count,
 * copies that many leading entries of each, and issues a separate Send per parameter in
 * declaration order. Since 210u and 1u are the same for every kind, the constant is what tells the
 * kinds apart, so a kind's single and batch paths must keep the same one. The methods keep no
 * state of their own.
 */
namespace Griffon.mission_protocol
{
    using GriffonBoxerTags = global::Griffon.Lorlavik.BoxerTags;

    /// <summary>
    /// サーバーからクライアントへのメソッド 用クラスです。
    /// </summary>
    public partial class SenderServer : global::Griffon.Lorlavik.SenderBase
    {
        /// <param name="a_objectid">uint32</param>
        /// <param name="a_selfteamid">uint32</param>
        /// <param name="a_onstageid">uint32</param>
        /// <param name="a_grade">uint32</param>
        /// <param name="a_leftteam">teaminformation</param>
        /// <param name="a_rightteam">teaminformation</param>
        /// <param name="a_eventlocs">eventlocation[]</param>
        /// <param name="a_stageid">stage_information[]</param>
        /// <param name="a_npcmasterids">uint32[]</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void pvp_stage_initialize(
            uint a_objectid,
            uint a_selfteamid,
            uint a_onstageid,
            uint a_grade,
            global::Griffon.mission_protocol.teaminformation a_leftteam,
            global::Griffon.mission_protocol.teaminformation a_rightteam,
            global::Griffon.mission_protocol.eventlocation[] a_eventlocs,
            global::Griffon.mission_protocol.stage_information[] a_stageid,
            uint[] a_npcmasterids)
        {
            // Supplies a callback that takes all eleven arguments and does nothing. The send runs
            // exactly as in the callback overload, but completion and any reported exception are
            // dropped. Exceptions thrown while boxing or inside Send still reach the caller.
            this.pvp_stage_initialize(
                a_objectid,
                a_selfteamid,
                a_onstageid,
                a_grade,
                a_leftteam,
                a_rightteam,
                a_eventlocs,
                a_stageid,
                a_npcmasterids,
                (b_objectid, b_selfteamid, b_onstageid, b_grade, b_leftteam, b_rightteam, b_eventlocs, b_stageid, b_npcmasterids, ar, e) =>
                {
                }
            );
        }

        /// <param name="a_objectid">uint32</param>
        /// <param name="a_selfteamid">uint32</param>
        /// <param name="a_onstageid">uint32</param>
        /// <param name="a_grade">uint32</param>
        /// <param name="a_leftteam">teaminformation</param>
        /// <param name="a_rightteam">teaminformation</param>
        /// <param name="a_eventlocs">eventlocation[]</param>
        /// <param name="a_stageid">stage_information[]</param>
        /// <param name="a_npcmasterids">uint32[]</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void pvp_stage_initialize(
            uint a_objectid,
            uint a_selfteamid,
            uint a_onstageid,
            uint a_grade,
            global::Griffon.mission_protocol.teaminformation a_leftteam,
            global::Griffon.mission_protocol.teaminformation a_rightteam,
            global::Griffon.mission_protocol.eventlocation[] a_eventlocs,
            global::Griffon.mission_protocol.stage_information[] a_stageid,
            uint[] a_npcmasterids,
            global::System.Action<uint, uint, uint, uint, global::Griffon.mission_protocol.teaminformation, global::Griffon.mission_protocol.teaminformation, global::Griffon.mission_protocol.eventlocation[], global::Griffon.mission_protocol.stage_information[], uint[], global::System.IAsyncResult, global::System.Exception> f)
        {
            // Boxes the nine arguments into b in parameter order: indices 0 to 3 hold the four
            // uint values, 4 and 5 the two teaminformation values, and 6 to 8 the three arrays.
            // Position is all that ties a slot to a parameter, and four slots share the uint
            // boxer, so swapping those entries changes the message without any compile error. Each
            // Func is built and invoked at once, which is the same as calling the boxer directly.
            // For array slots, Extend is given the element boxer, and its result boxes the whole
            // array.
            var b = new object[] {
                new global::System.Func<uint, object>(x => GriffonBoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a_objectid),
                new global::System.Func<uint, object>(x => GriffonBoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a_selfteamid),
                new global::System.Func<uint, object>(x => GriffonBoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a_onstageid),
                new global::System.Func<uint, object>(x => GriffonBoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a_grade),
                new global::System.Func<global::Griffon.mission_protocol.teaminformation, object>(x => global::Griffon.mission_protocol.teaminformationExtensions.Box(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.teaminformation>.Tag, x))(a_leftteam),
                new global::System.Func<global::Griffon.mission_protocol.teaminformation, object>(x => global::Griffon.mission_protocol.teaminformationExtensions.Box(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.teaminformation>.Tag, x))(a_rightteam),
                new global::System.Func<global::Griffon.mission_protocol.eventlocation[], object>((GriffonBoxerTags.Extend<global::Griffon.mission_protocol.eventlocation>(x => global::Griffon.mission_protocol.eventlocationExtensions.Box(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.eventlocation>.Tag, x))))(a_eventlocs),
                new global::System.Func<global::Griffon.mission_protocol.stage_information[], object>((GriffonBoxerTags.Extend<global::Griffon.mission_protocol.stage_information>(x => global::Griffon.mission_protocol.stage_informationExtensions.Box(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.stage_information>.Tag, x))))(a_stageid),
                new global::System.Func<uint[], object>((GriffonBoxerTags.Extend<uint>(x => GriffonBoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x))))(a_npcmasterids)
            };
            // Passes b with this kind's constant, 210u and 1u; the batch overload below must use
            // the same constant. The lambda closes over the original arguments rather than the
            // boxed copies. So f receives the values the caller passed, together with the
            // IAsyncResult and Exception that Send hands to the lambda. Arrays are passed by
            // reference, so later changes to them show in f.
            this.Send(
                b,
                399498780526716250UL,
                210u,
                1u,
                (a, e) => f(
                    a_objectid,
                    a_selfteamid,
                    a_onstageid,
                    a_grade,
                    a_leftteam,
                    a_rightteam,
                    a_eventlocs,
                    a_stageid,
                    a_npcmasterids,
                    a,
                    e)
            );
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_objectid">uint32</param>
        /// <param name="a_selfteamid">uint32</param>
        /// <param name="a_onstageid">uint32</param>
        /// <param name="a_grade">uint32</param>
        /// <param name="a_leftteam">teaminformation</param>
        /// <param name="a_rightteam">teaminformation</param>
        /// <param name="a_eventlocs">eventlocation[]</param>
        /// <param name="a_stageid">stage_information[]</param>
        /// <param name="a_npcmasterids">uint32[]</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendpvp_stage_initialize(
            uint a_objectid,
            uint a_selfteamid,
            uint a_onstageid,
            uint a_grade,
            global::Griffon.mission_protocol.teaminformation a_leftteam,
            global::Griffon.mission_protocol.teaminformation a_rightteam,
            global::Griffon.mission_protocol.eventlocation[] a_eventlocs,
            global::Griffon.mission_protocol.stage_information[] a_stageid,
            uint[] a_npcmasterids)
        {
            // Alias that only forwards to the no-callback overload, which then supplies the empty
            // callback.
            this.pvp_stage_initialize(a_objectid, a_selfteamid, a_onstageid, a_grade, a_leftteam, a_rightteam, a_eventlocs, a_stageid, a_npcmasterids);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_objectid">uint32</param>
        /// <param name="a_selfteamid">uint32</param>
        /// <param name="a_onstageid">uint32</param>
        /// <param name="a_grade">uint32</param>
        /// <param name="a_leftteam">teaminformation</param>
        /// <param name="a_rightteam">teaminformation</param>
        /// <param name="a_eventlocs">eventlocation[]</param>
        /// <param name="a_stageid">stage_information[]</param>
        /// <param name="a_npcmasterids">uint32[]</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendpvp_stage_initialize(
            uint a_objectid,
            uint a_selfteamid,
            uint a_onstageid,
            uint a_grade,
            global::Griffon.mission_protocol.teaminformation a_leftteam,
            global::Griffon.mission_protocol.teaminformation a_rightteam,
            global::Griffon.mission_protocol.eventlocation[] a_eventlocs,
            global::Griffon.mission_protocol.stage_information[] a_stageid,
            uint[] a_npcmasterids,
            global::System.Action<uint, uint, uint, uint, global::Griffon.mission_protocol.teaminformation, global::Griffon.mission_protocol.teaminformation, global::Griffon.mission_protocol.eventlocation[], global::Griffon.mission_protocol.stage_information[], uint[], global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias that hands the caller's callback unchanged to the overload that boxes and
            // sends.
            this.pvp_stage_initialize(a_objectid, a_selfteamid, a_onstageid, a_grade, a_leftteam, a_rightteam, a_eventlocs, a_stageid, a_npcmasterids, f);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_objectid">uint32[]</param>
        /// <param name="a_selfteamid">uint32[]</param>
        /// <param name="a_onstageid">uint32[]</param>
        /// <param name="a_grade">uint32[]</param>
        /// <param name="a_leftteam">teaminformation[]</param>
        /// <param name="a_rightteam">teaminformation[]</param>
        /// <param name="a_eventlocs">eventlocation[][]</param>
        /// <param name="a_stageid">stage_information[][]</param>
        /// <param name="a_npcmasterids">uint32[][]</param>
        /// <param name="a_element_count">セッション参加者数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に実行される例外</exception>
        public void Sendpvp_stage_initialize(
            object[] a_objectid,
            object[] a_selfteamid,
            object[] a_onstageid,
            object[] a_grade,
            object[] a_leftteam,
            object[] a_rightteam,
            object[] a_eventlocs,
            object[] a_stageid,
            object[] a_npcmasterids,
            uint a_element_count)
        {
            {
                // Batch path: each parameter arrives as an untyped object[] column and goes out in
                // its own Send. b is sized by a_element_count. When the count is 0, b is empty and
                // Send is still called.
                var b = new object[a_element_count];
                // Copies only the first a_element_count entries, so a longer column is cut short:
                // a count of 3 with five entries sends entries 0 to 2. A null column throws
                // ArgumentNullException and a shorter one throws ArgumentException, both before
                // this block's Send. Entries are copied as plain references and are not boxed,
                // unlike on the single-call path.
                global::System.Array.Copy((global::System.Array)a_objectid, (global::System.Array)b, (long)a_element_count);
                // Wraps b in a one-element array, so the payload is the whole column rather than
                // one value per parameter. The callback ignores both the IAsyncResult and any
                // Exception Send reports.
                this.Send(new object[] { b }, 399498780526716250UL, 210u, 1u, (a, e) => { });
            }
            {
                // Second column gets its own fresh b, so no buffer is shared between sends.
                var b = new object[a_element_count];
                // If this copy throws, the a_objectid column has already been sent. The receiver
                // is then left with only part of the set, and the same holds for every later
                // block.
                global::System.Array.Copy((global::System.Array)a_selfteamid, (global::System.Array)b, (long)a_element_count);
                // Same constant, 210u and 1u as the first block, so only the order of sends and
                // the column contents tell the columns apart.
                this.Send(new object[] { b }, 399498780526716250UL, 210u, 1u, (a, e) => { });
            }
            {
                // Third column, a_onstageid, sized by the same count as the others.
                var b = new object[a_element_count];
                // Same truncation and exception rules as the first column apply to a_onstageid.
                global::System.Array.Copy((global::System.Array)a_onstageid, (global::System.Array)b, (long)a_element_count);
                // Third Send of this batch call.
                this.Send(new object[] { b }, 399498780526716250UL, 210u, 1u, (a, e) => { });
            }
            {
                // Fourth column, a_grade.
                var b = new object[a_element_count];
                // Copies a_grade; the values are not checked to be uint, since the column is typed
                // only as object[].
                global::System.Array.Copy((global::System.Array)a_grade, (global::System.Array)b, (long)a_element_count);
                // Fourth Send of this batch call.
                this.Send(new object[] { b }, 399498780526716250UL, 210u, 1u, (a, e) => { });
            }
            {
                // Fifth column, the left team entries.
                var b = new object[a_element_count];
                // The teaminformation objects are copied as they are. The teaminformation boxer
                // used on the single-call path is not applied here.
                global::System.Array.Copy((global::System.Array)a_leftteam, (global::System.Array)b, (long)a_element_count);
                // Fifth Send of this batch call.
                this.Send(new object[] { b }, 399498780526716250UL, 210u, 1u, (a, e) => { });
            }
            {
                // Sixth column, the right team entries.
                var b = new object[a_element_count];
                // Copies a_rightteam under the same count; a short column stops the call here,
                // after five columns were sent.
                global::System.Array.Copy((global::System.Array)a_rightteam, (global::System.Array)b, (long)a_element_count);
                // Sixth Send of this batch call.
                this.Send(new object[] { b }, 399498780526716250UL, 210u, 1u, (a, e) => { });
            }
            {
                // Seventh column, where each entry stands for a whole array per element.
                var b = new object[a_element_count];
                // Array.Copy is shallow, so any inner arrays in a_eventlocs are shared with the
                // caller, not cloned. Each one is sent as one object without going through Extend.
                global::System.Array.Copy((global::System.Array)a_eventlocs, (global::System.Array)b, (long)a_element_count);
                // Seventh Send of this batch call.
                this.Send(new object[] { b }, 399498780526716250UL, 210u, 1u, (a, e) => { });
            }
            {
                // Eighth column, a_stageid, again one array-valued entry per element.
                var b = new object[a_element_count];
                // Shallow copy of the first a_element_count entries of a_stageid.
                global::System.Array.Copy((global::System.Array)a_stageid, (global::System.Array)b, (long)a_element_count);
                // Eighth Send of this batch call.
                this.Send(new object[] { b }, 399498780526716250UL, 210u, 1u, (a, e) => { });
            }
            {
                // Last column, a_npcmasterids.
                var b = new object[a_element_count];
                // Copies the leading npc id entries with the same count as every other column.
                global::System.Array.Copy((global::System.Array)a_npcmasterids, (global::System.Array)b, (long)a_element_count);
                // Ninth and final Send: one batch call yields nine sends, always in parameter
                // order.
                this.Send(new object[] { b }, 399498780526716250UL, 210u, 1u, (a, e) => { });
            }
        }

        /// <param name="a_result">uint32</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void response_temporary_leaving(uint a_result)
        {
            // Forwards with a callback that ignores the echoed result, the IAsyncResult and the
            // exception.
            this.response_temporary_leaving(a_result, (b_result, ar, e) => { });
        }

        /// <param name="a_result">uint32</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void response_temporary_leaving(uint a_result, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // One-slot payload holding the uint result boxed with the uint tag.
            var b = new object[] {
                new global::System.Func<uint, object>(x => GriffonBoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a_result)
            };
            // Uses the same constant as this kind's batch overload. The lambda hands f the
            // original a_result along with whatever IAsyncResult and Exception Send passes in.
            this.Send(
                b,
                540882065411800065UL,
                210u,
                1u,
                (a, e) => f(
                    a_result,
                    a,
                    e)
            );
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_result">uint32</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendresponse_temporary_leaving(uint a_result)
        {
            // Alias that forwards to the no-callback overload.
            this.response_temporary_leaving(a_result);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_result">uint32</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendresponse_temporary_leaving(uint a_result, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias that passes the caller's callback through unchanged.
            this.response_temporary_leaving(a_result, f);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_result">uint32[]</param>
        /// <param name="a_element_count">セッション参加者数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に実行される例外</exception>
        public void Sendresponse_temporary_leaving(
            object[] a_result,
            uint a_element_count)
        {
            {
                // b gets a_element_count slots, so a count of 0 still sends one empty column.
                var b = new object[a_element_count];
                // Cuts a_result down to the count. A null or shorter array throws, and then
                // nothing is sent for this call.
                global::System.Array.Copy((global::System.Array)a_result, (global::System.Array)b, (long)a_element_count);
                // A single Send carries the whole result column; the reported result and exception
                // are discarded.
                this.Send(new object[] { b }, 540882065411800065UL, 210u, 1u, (a, e) => { });
            }
        }

        /// <param name="a_invitetime">uint64</param>
        /// <param name="a_joinstageid">uint32</param>
        /// <param name="a_newmember">playerinformation</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void invite_newmember(ulong a_invitetime, uint a_joinstageid, global::Griffon.mission_protocol.playerinformation a_newmember)
        {
            // Forwards with a five-parameter callback that does nothing.
            this.invite_newmember(a_invitetime, a_joinstageid, a_newmember, (b_invitetime, b_joinstageid, b_newmember, ar, e) => { });
        }

        /// <param name="a_invitetime">uint64</param>
        /// <param name="a_joinstageid">uint32</param>
        /// <param name="a_newmember">playerinformation</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void invite_newmember(ulong a_invitetime, uint a_joinstageid, global::Griffon.mission_protocol.playerinformation a_newmember, global::System.Action<ulong, uint, global::Griffon.mission_protocol.playerinformation, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Slots follow parameter order: the ulong invite time with the ulong tag, the uint
            // stage id with the uint tag, then the playerinformation through its own Extensions
            // boxer. Unlike the scalars, the struct uses a type-specific Box method instead of
            // GriffonBoxerTags.Box.
            var b = new object[] {
                new global::System.Func<ulong, object>(x => GriffonBoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<ulong>.Tag, x))(a_invitetime),
                new global::System.Func<uint, object>(x => GriffonBoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a_joinstageid),
                new global::System.Func<global::Griffon.mission_protocol.playerinformation, object>(x => global::Griffon.mission_protocol.playerinformationExtensions.Box(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.playerinformation>.Tag, x))(a_newmember)
            };
            // Sends with this kind's constant. f receives the three original arguments, not their
            // boxed forms.
            this.Send(
                b,
                1086201542674866279UL,
                210u,
                1u,
                (a, e) => f(
                    a_invitetime,
                    a_joinstageid,
                    a_newmember,
                    a,
                    e)
            );
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_invitetime">uint64</param>
        /// <param name="a_joinstageid">uint32</param>
        /// <param name="a_newmember">playerinformation</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendinvite_newmember(ulong a_invitetime, uint a_joinstageid, global::Griffon.mission_protocol.playerinformation a_newmember)
        {
            // Alias that forwards to the no-callback overload.
            this.invite_newmember(a_invitetime, a_joinstageid, a_newmember);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_invitetime">uint64</param>
        /// <param name="a_joinstageid">uint32</param>
        /// <param name="a_newmember">playerinformation</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendinvite_newmember(ulong a_invitetime, uint a_joinstageid, global::Griffon.mission_protocol.playerinformation a_newmember, global::System.Action<ulong, uint, global::Griffon.mission_protocol.playerinformation, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias that passes the caller's callback through unchanged.
            this.invite_newmember(a_invitetime, a_joinstageid, a_newmember, f);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_invitetime">uint64[]</param>
        /// <param name="a_joinstageid">uint32[]</param>
        /// <param name="a_newmember">playerinformation[]</param>
        /// <param name="a_element_count">セッション参加者数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に実行される例外</exception>
        public void Sendinvite_newmember(
            object[] a_invitetime,
            object[] a_joinstageid,
            object[] a_newmember,
            uint a_element_count)
        {
            {
                // Three columns produce three separate Sends, in parameter order.
                var b = new object[a_element_count];
                // a_invitetime entries are copied as objects; nothing here checks that they are
                // ulong values.
                global::System.Array.Copy((global::System.Array)a_invitetime, (global::System.Array)b, (long)a_element_count);
                // First Send, carrying only the invite-time column.
                this.Send(new object[] { b }, 1086201542674866279UL, 210u, 1u, (a, e) => { });
            }
            {
                // Second column, the stage ids.
                var b = new object[a_element_count];
                // If a_joinstageid is shorter than the count, this throws after the invite-time
                // column has already been sent.
                global::System.Array.Copy((global::System.Array)a_joinstageid, (global::System.Array)b, (long)a_element_count);
                // Second Send, with the same constant as the first.
                this.Send(new object[] { b }, 1086201542674866279UL, 210u, 1u, (a, e) => { });
            }
            {
                // Third column, the new-member entries.
                var b = new object[a_element_count];
                // Shallow copy: the playerinformation objects are shared with the caller's array.
                global::System.Array.Copy((global::System.Array)a_newmember, (global::System.Array)b, (long)a_element_count);
                // Last Send of this batch call.
                this.Send(new object[] { b }, 1086201542674866279UL, 210u, 1u, (a, e) => { });
            }
        }

        /// <param name="a_result">uint32</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void response_change_battlemap(uint a_result)
        {
            // Forwards with a callback that drops result, IAsyncResult and exception.
            this.response_change_battlemap(a_result, (b_result, ar, e) => { });
        }

        /// <param name="a_result">uint32</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void response_change_battlemap(uint a_result, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // One-slot payload: the uint result boxed with the uint tag.
            var b = new object[] {
                new global::System.Func<uint, object>(x => GriffonBoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a_result)
            };
            // Sends with the constant shared with this kind's batch overload; the lambda re-passes
            // a_result to f.
            this.Send(
                b,
                1121556694402728603UL,
                210u,
                1u,
                (a, e) => f(
                    a_result,
                    a,
                    e)
            );
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_result">uint32</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendresponse_change_battlemap(uint a_result)
        {
            // Alias for the no-callback overload.
            this.response_change_battlemap(a_result);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_result">uint32</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendresponse_change_battlemap(uint a_result, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias that hands f through unchanged.
            this.response_change_battlemap(a_result, f);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_result">uint32[]</param>
        /// <param name="a_element_count">セッション参加者数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に実行される例外</exception>
        public void Sendresponse_change_battlemap(
            object[] a_result,
            uint a_element_count)
        {
            {
                // Column buffer sized by a_element_count.
                var b = new object[a_element_count];
                // Copies the leading entries of a_result. With a count of 2 and four entries,
                // entries 0 and 1 go out.
                global::System.Array.Copy((global::System.Array)a_result, (global::System.Array)b, (long)a_element_count);
                // One Send with the column wrapped in a one-element payload.
                this.Send(new object[] { b }, 1121556694402728603UL, 210u, 1u, (a, e) => { });
            }
        }

        /// <param name="a_result">uint32</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void response_return_temporary_leaving(uint a_result)
        {
            // Forwards with a do-nothing callback.
            this.response_return_temporary_leaving(a_result, (b_result, ar, e) => { });
        }

        /// <param name="a_result">uint32</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void response_return_temporary_leaving(uint a_result, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Boxes the single uint result in slot 0.
            var b = new object[] {
                new global::System.Func<uint, object>(x => GriffonBoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a_result)
            };
            // The lambda closes over a_result, so f sees the unboxed value together with Send's
            // IAsyncResult and Exception.
            this.Send(
                b,
                159359050997512826UL,
                210u,
                1u,
                (a, e) => f(
                    a_result,
                    a,
                    e)
            );
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_result">uint32</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendresponse_return_temporary_leaving(uint a_result)
        {
            // Alias for the no-callback overload.
            this.response_return_temporary_leaving(a_result);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_result">uint32</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendresponse_return_temporary_leaving(uint a_result, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias that keeps the caller's callback.
            this.response_return_temporary_leaving(a_result, f);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_result">uint32[]</param>
        /// <param name="a_element_count">セッション参加者数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に実行される例外</exception>
        public void Sendresponse_return_temporary_leaving(
            object[] a_result,
            uint a_element_count)
        {
            {
                // Buffer for the result column; an empty one is still sent when the count is 0.
                var b = new object[a_element_count];
                // Throws before sending if a_result is null or holds fewer than a_element_count
                // entries.
                global::System.Array.Copy((global::System.Array)a_result, (global::System.Array)b, (long)a_element_count);
                // Single Send for this kind's batch path, with its outcome ignored.
                this.Send(new object[] { b }, 159359050997512826UL, 210u, 1u, (a, e) => { });
            }
        }

        /// <param name="a_information">mockbattle_information_struct</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void update_mockbattleinformation(global::Griffon.mission_protocol.mockbattle_information_struct a_information)
        {
            // Forwards with a callback that ignores all three of its inputs.
            this.update_mockbattleinformation(a_information, (b_information, ar, e) => { });
        }

        /// <param name="a_information">mockbattle_information_struct</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void update_mockbattleinformation(global::Griffon.mission_protocol.mockbattle_information_struct a_information, global::System.Action<global::Griffon.mission_protocol.mockbattle_information_struct, global::System.IAsyncResult, global::System.Exception> f)
        {
            // The struct is boxed through its own Extensions.Box with its BoxerTag, not through
            // GriffonBoxerTags.Box.
            var b = new object[] {
                new global::System.Func<global::Griffon.mission_protocol.mockbattle_information_struct, object>(x => global::Griffon.mission_protocol.mockbattle_information_structExtensions.Box(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.mockbattle_information_struct>.Tag, x))(a_information)
            };
            // Sends with this kind's constant; f later receives the original struct value, not its
            // boxed form.
            this.Send(
                b,
                1130960126796571658UL,
                210u,
                1u,
                (a, e) => f(
                    a_information,
                    a,
                    e)
            );
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_information">mockbattle_information_struct</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendupdate_mockbattleinformation(global::Griffon.mission_protocol.mockbattle_information_struct a_information)
        {
            // Alias for the no-callback overload.
            this.update_mockbattleinformation(a_information);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_information">mockbattle_information_struct</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendupdate_mockbattleinformation(global::Griffon.mission_protocol.mockbattle_information_struct a_information, global::System.Action<global::Griffon.mission_protocol.mockbattle_information_struct, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias that forwards f unchanged.
            this.update_mockbattleinformation(a_information, f);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_information">mockbattle_information_struct[]</param>
        /// <param name="a_element_count">セッション参加者数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に実行される例外</exception>
        public void Sendupdate_mockbattleinformation(
            object[] a_information,
            uint a_element_count)
        {
            {
                // Column buffer for the struct values.
                var b = new object[a_element_count];
                // The struct entries in a_information are copied as objects without applying the
                // struct's boxer.
                global::System.Array.Copy((global::System.Array)a_information, (global::System.Array)b, (long)a_element_count);
                // One Send carrying the whole column.
                this.Send(new object[] { b }, 1130960126796571658UL, 210u, 1u, (a, e) => { });
            }
        }

        /// <param name="a_stackitems">update_stack_item_struct[]</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void response_update_stackeditem(global::Griffon.mission_protocol.update_stack_item_struct[] a_stackitems)
        {
            // Forwards with a callback that discards its inputs.
            this.response_update_stackeditem(a_stackitems, (b_stackitems, ar, e) => { });
        }

        /// <param name="a_stackitems">update_stack_item_struct[]</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void response_update_stackeditem(global::Griffon.mission_protocol.update_stack_item_struct[] a_stackitems, global::System.Action<global::Griffon.mission_protocol.update_stack_item_struct[], global::System.IAsyncResult, global::System.Exception> f)
        {
            // The array slot is boxed by handing the element boxer to Extend; its result becomes
            // the Func that boxes the whole update_stack_item_struct array in one object.
            var b = new object[] {
                new global::System.Func<global::Griffon.mission_protocol.update_stack_item_struct[], object>((GriffonBoxerTags.Extend<global::Griffon.mission_protocol.update_stack_item_struct>(x => global::Griffon.mission_protocol.update_stack_item_structExtensions.Box(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.update_stack_item_struct>.Tag, x))))(a_stackitems)
            };
            // Sends with this kind's constant. f gets the same array reference the caller passed.
            this.Send(
                b,
                98319100651682693UL,
                210u,
                1u,
                (a, e) => f(
                    a_stackitems,
                    a,
                    e)
            );
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_stackitems">update_stack_item_struct[]</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendresponse_update_stackeditem(global::Griffon.mission_protocol.update_stack_item_struct[] a_stackitems)
        {
            // Alias for the no-callback overload.
            this.response_update_stackeditem(a_stackitems);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_stackitems">update_stack_item_struct[]</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendresponse_update_stackeditem(global::Griffon.mission_protocol.update_stack_item_struct[] a_stackitems, global::System.Action<global::Griffon.mission_protocol.update_stack_item_struct[], global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias that keeps the caller's callback.
            this.response_update_stackeditem(a_stackitems, f);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_stackitems">update_stack_item_struct[][]</param>
        /// <param name="a_element_count">セッション参加者数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に実行される例外</exception>
        public void Sendresponse_update_stackeditem(
            object[] a_stackitems,
            uint a_element_count)
        {
            {
                // Each entry of this column stands for a whole array of items.
                var b = new object[a_element_count];
                // The copy is shallow and skips Extend, so each inner array goes out as a single
                // object.
                global::System.Array.Copy((global::System.Array)a_stackitems, (global::System.Array)b, (long)a_element_count);
                // Single Send for the stacked-item column.
                this.Send(new object[] { b }, 98319100651682693UL, 210u, 1u, (a, e) => { });
            }
        }

        /// <param name="a_stageid">uint32</param>
        /// <param name="a_npcmember">npcinformation[]</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void response_npc_param(uint a_stageid, global::Griffon.mission_protocol.npcinformation[] a_npcmember)
        {
            // Forwards with a four-parameter callback that does nothing.
            this.response_npc_param(a_stageid, a_npcmember, (b_stageid, b_npcmember, ar, e) => { });
        }

        /// <param name="a_stageid">uint32</param>
        /// <param name="a_npcmember">npcinformation[]</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void response_npc_param(uint a_stageid, global::Griffon.mission_protocol.npcinformation[] a_npcmember, global::System.Action<uint, global::Griffon.mission_protocol.npcinformation[], global::System.IAsyncResult, global::System.Exception> f)
        {
            // Slot 0 is the uint stage id and slot 1 the npcinformation array boxed through Extend
            // with the npcinformation element boxer.
            var b = new object[] {
                new global::System.Func<uint, object>(x => GriffonBoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a_stageid),
                new global::System.Func<global::Griffon.mission_protocol.npcinformation[], object>((GriffonBoxerTags.Extend<global::Griffon.mission_protocol.npcinformation>(x => global::Griffon.mission_protocol.npcinformationExtensions.Box(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.npcinformation>.Tag, x))))(a_npcmember)
            };
            // Sends with this kind's constant; f receives a_stageid and the original npc array.
            this.Send(
                b,
                322536844940954337UL,
                210u,
                1u,
                (a, e) => f(
                    a_stageid,
                    a_npcmember,
                    a,
                    e)
            );
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_stageid">uint32</param>
        /// <param name="a_npcmember">npcinformation[]</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendresponse_npc_param(uint a_stageid, global::Griffon.mission_protocol.npcinformation[] a_npcmember)
        {
            // Alias for the no-callback overload.
            this.response_npc_param(a_stageid, a_npcmember);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_stageid">uint32</param>
        /// <param name="a_npcmember">npcinformation[]</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendresponse_npc_param(uint a_stageid, global::Griffon.mission_protocol.npcinformation[] a_npcmember, global::System.Action<uint, global::Griffon.mission_protocol.npcinformation[], global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias that forwards f unchanged.
            this.response_npc_param(a_stageid, a_npcmember, f);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_stageid">uint32[]</param>
        /// <param name="a_npcmember">npcinformation[][]</param>
        /// <param name="a_element_count">セッション参加者数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に実行される例外</exception>
        public void Sendresponse_npc_param(
            object[] a_stageid,
            object[] a_npcmember,
            uint a_element_count)
        {
            {
                // Two columns produce two Sends, the stage ids first.
                var b = new object[a_element_count];
                // Copies the leading stage-id entries; a short column throws before any send.
                global::System.Array.Copy((global::System.Array)a_stageid, (global::System.Array)b, (long)a_element_count);
                // First Send, carrying only the stage-id column.
                this.Send(new object[] { b }, 322536844940954337UL, 210u, 1u, (a, e) => { });
            }
            {
                // Second column, where each entry stands for a whole npc array.
                var b = new object[a_element_count];
                // If this copy throws, the stage-id column has already been sent.
                global::System.Array.Copy((global::System.Array)a_npcmember, (global::System.Array)b, (long)a_element_count);
                // Second Send, with the same constant as the first.
                this.Send(new object[] { b }, 322536844940954337UL, 210u, 1u, (a, e) => { });
            }
        }

        /// <param name="a_result">uint32</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void response_change_npcjoinmode(uint a_result)
        {
            // Forwards with a callback that ignores its inputs.
            this.response_change_npcjoinmode(a_result, (b_result, ar, e) => { });
        }

        /// <param name="a_result">uint32</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void response_change_npcjoinmode(uint a_result, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Single uint slot, boxed with the uint tag.
            var b = new object[] {
                new global::System.Func<uint, object>(x => GriffonBoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a_result)
            };
            // Sends with this kind's constant and forwards Send's IAsyncResult and Exception to f
            // along with a_result.
            this.Send(
                b,
                708233610769554079UL,
                210u,
                1u,
                (a, e) => f(
                    a_result,
                    a,
                    e)
            );
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_result">uint32</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendresponse_change_npcjoinmode(uint a_result)
        {
            // Alias for the no-callback overload.
            this.response_change_npcjoinmode(a_result);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_result">uint32</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendresponse_change_npcjoinmode(uint a_result, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias that keeps the caller's callback.
            this.response_change_npcjoinmode(a_result, f);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_result">uint32[]</param>
        /// <param name="a_element_count">セッション参加者数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に実行される例外</exception>
        public void Sendresponse_change_npcjoinmode(
            object[] a_result,
            uint a_element_count)
        {
            {
                // Buffer sized by a_element_count.
                var b = new object[a_element_count];
                // Truncates a_result to the count, or throws if it is null or too short.
                global::System.Array.Copy((global::System.Array)a_result, (global::System.Array)b, (long)a_element_count);
                // One Send, with its outcome dropped.
                this.Send(new object[] { b }, 708233610769554079UL, 210u, 1u, (a, e) => { });
            }
        }

        /// <param name="a_status">condition_status_struct[]</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void update_condition_notify(global::Griffon.mission_protocol.condition_status_struct[] a_status)
        {
            // Forwards with a do-nothing callback.
            this.update_condition_notify(a_status, (b_status, ar, e) => { });
        }

        /// <param name="a_status">condition_status_struct[]</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void update_condition_notify(global::Griffon.mission_protocol.condition_status_struct[] a_status, global::System.Action<global::Griffon.mission_protocol.condition_status_struct[], global::System.IAsyncResult, global::System.Exception> f)
        {
            // The condition status array is boxed through Extend with the element type's own
            // boxer, so each element is boxed by its Extensions method.
            var b = new object[] {
                new global::System.Func<global::Griffon.mission_protocol.condition_status_struct[], object>((GriffonBoxerTags.Extend<global::Griffon.mission_protocol.condition_status_struct>(x => global::Griffon.mission_protocol.condition_status_structExtensions.Box(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.condition_status_struct>.Tag, x))))(a_status)
            };
            // Sends with this kind's constant; f receives the caller's array reference.
            this.Send(
                b,
                521789851569082404UL,
                210u,
                1u,
                (a, e) => f(
                    a_status,
                    a,
                    e)
            );
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_status">condition_status_struct[]</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendupdate_condition_notify(global::Griffon.mission_protocol.condition_status_struct[] a_status)
        {
            // Alias for the no-callback overload.
            this.update_condition_notify(a_status);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_status">condition_status_struct[]</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendupdate_condition_notify(global::Griffon.mission_protocol.condition_status_struct[] a_status, global::System.Action<global::Griffon.mission_protocol.condition_status_struct[], global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias that forwards f unchanged.
            this.update_condition_notify(a_status, f);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_status">condition_status_struct[][]</param>
        /// <param name="a_element_count">セッション参加者数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に実行される例外</exception>
        public void Sendupdate_condition_notify(
            object[] a_status,
            uint a_element_count)
        {
            {
                // Column of array-valued entries, one per element.
                var b = new object[a_element_count];
                // Shallow copy of the first a_element_count entries.
                global::System.Array.Copy((global::System.Array)a_status, (global::System.Array)b, (long)a_element_count);
                // Single Send for this batch.
                this.Send(new object[] { b }, 521789851569082404UL, 210u, 1u, (a, e) => { });
            }
        }

        /// <param name="a_frmobjectid">uint32</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void request_instantparty_invite_recv(uint a_frmobjectid)
        {
            // Forwards with a callback that does nothing.
            this.request_instantparty_invite_recv(a_frmobjectid, (b_frmobjectid, ar, e) => { });
        }

        /// <param name="a_frmobjectid">uint32</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void request_instantparty_invite_recv(uint a_frmobjectid, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Boxes the uint object id as the only slot.
            var b = new object[] {
                new global::System.Func<uint, object>(x => GriffonBoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a_frmobjectid)
            };
            // Sends with this kind's constant; the lambda passes the original a_frmobjectid to f.
            this.Send(
                b,
                743581826353272370UL,
                210u,
                1u,
                (a, e) => f(
                    a_frmobjectid,
                    a,
                    e)
            );
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_frmobjectid">uint32</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendrequest_instantparty_invite_recv(uint a_frmobjectid)
        {
            // Alias for the no-callback overload.
            this.request_instantparty_invite_recv(a_frmobjectid);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_frmobjectid">uint32</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendrequest_instantparty_invite_recv(uint a_frmobjectid, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias that keeps the caller's callback.
            this.request_instantparty_invite_recv(a_frmobjectid, f);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_frmobjectid">uint32[]</param>
        /// <param name="a_element_count">セッション参加者数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に実行される例外</exception>
        public void Sendrequest_instantparty_invite_recv(
            object[] a_frmobjectid,
            uint a_element_count)
        {
            {
                // Buffer sized by the count.
                var b = new object[a_element_count];
                // Copies the leading object-id entries, truncating longer columns.
                global::System.Array.Copy((global::System.Array)a_frmobjectid, (global::System.Array)b, (long)a_element_count);
                // One Send, whose result and exception are ignored.
                this.Send(new object[] { b }, 743581826353272370UL, 210u, 1u, (a, e) => { });
            }
        }

        /// <param name="a_type">uint32</param>
        /// <param name="a_start">uint64</param>
        /// <param name="a_end">uint64</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void questtime_counter(uint a_type, ulong a_start, ulong a_end)
        {
            // Forwards with a five-parameter callback that does nothing.
            this.questtime_counter(a_type, a_start, a_end, (b_type, b_start, b_end, ar, e) => { });
        }

        /// <param name="a_type">uint32</param>
        /// <param name="a_start">uint64</param>
        /// <param name="a_end">uint64</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void questtime_counter(uint a_type, ulong a_start, ulong a_end, global::System.Action<uint, ulong, ulong, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Slot 0 is the uint type, then the two ulong values in start-then-end order, each
            // boxed with the ulong tag.
            var b = new object[] {
                new global::System.Func<uint, object>(x => GriffonBoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x))(a_type),
                new global::System.Func<ulong, object>(x => GriffonBoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<ulong>.Tag, x))(a_start),
                new global::System.Func<ulong, object>(x => GriffonBoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<ulong>.Tag, x))(a_end)
            };
            // Sends with this kind's constant. f receives a_type, a_start and a_end as they were
            // passed.
            this.Send(
                b,
                1030378459206987086UL,
                210u,
                1u,
                (a, e) => f(
                    a_type,
                    a_start,
                    a_end,
                    a,
                    e)
            );
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_type">uint32</param>
        /// <param name="a_start">uint64</param>
        /// <param name="a_end">uint64</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendquesttime_counter(uint a_type, ulong a_start, ulong a_end)
        {
            // Alias for the no-callback overload.
            this.questtime_counter(a_type, a_start, a_end);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_type">uint32</param>
        /// <param name="a_start">uint64</param>
        /// <param name="a_end">uint64</param>
        /// <param name="f">ロジック後実行関数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void Sendquesttime_counter(uint a_type, ulong a_start, ulong a_end, global::System.Action<uint, ulong, ulong, global::System.IAsyncResult, global::System.Exception> f)
        {
            // Alias that forwards f unchanged.
            this.questtime_counter(a_type, a_start, a_end, f);
        }

        /// <summary>
        /// メソッド 呼び出し
        /// </summary>
        /// <param name="a_type">uint32[]</param>
        /// <param name="a_start">uint64[]</param>
        /// <param name="a_end">uint64[]</param>
        /// <param name="a_element_count">セッション参加者数</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に実行される例外</exception>
        public void Sendquesttime_counter(
            object[] a_type,
            object[] a_start,
            object[] a_end,
            uint a_element_count)
        {
            {
                // Three columns produce three Sends, starting with the type column.
                var b = new object[a_element_count];
                // Copies the leading type entries; a null or short column throws before anything
                // is sent.
                global::System.Array.Copy((global::System.Array)a_type, (global::System.Array)b, (long)a_element_count);
                // First Send of this batch.
                this.Send(new object[] { b }, 1030378459206987086UL, 210u, 1u, (a, e) => { });
            }
            {
                // Second column, the start values.
                var b = new object[a_element_count];
                // If this copy throws, the type column has already been sent.
                global::System.Array.Copy((global::System.Array)a_start, (global::System.Array)b, (long)a_element_count);
                // Second Send, with the same constant.
                this.Send(new object[] { b }, 1030378459206987086UL, 210u, 1u, (a, e) => { });
            }
            {
                // Third column, the end values.
                var b = new object[a_element_count];
                // Copies the end entries under the same count as the other two columns.
                global::System.Array.Copy((global::System.Array)a_end, (global::System.Array)b, (long)a_element_count);
                // Last of the three Sends.
                this.Send(new object[] { b }, 1030378459206987086UL, 210u, 1u, (a, e) => { });
            }
        }

        /// <param name="a_respwan_param">respawn_param_struct</param>
        /// <param name="a_killingobjectid">uint32</param>
        /// <exception cref="global::System.Exception">メソッド 処理中に発生した例外</exception>
        public void pvp_dead_playercharacter(global::Griffon.mission_protocol.respawn_param_struct a_respwan_param, uint a_killingobjectid)
        {
            // Forwards to the callback overload with a callback taking four arguments that does
            // nothing, so the respawn parameters and killer id are sent without anyone observing
            // completion.
            this.pvp_dead_playercharacter(a_respwan_param, a_killingobjectid, (b_respwan_param, b_killingobjectid, ar, e) => { });
        }
    }
}
