/*
 * Turns game messages into calls to the inherited Send, each tagged with a fixed 64-bit message
 * constant plus the constants 210 and 1. Each message has several overloads. A no-callback form
 * passes a do-nothing lambda to the callback form. The callback form boxes every argument into an
 * object[] and gives Send a completion lambda that hands the original arguments, the IAsyncResult
 * and any Exception to the caller's delegate, and Send-prefixed forms only forward to these. A
 * column form takes one object[] per parameter plus a count and issues one Send per parameter, in
 * declaration order.
 */
namespace Griffon.mission_protocol {
    public partial class SenderServer : Griffon.Lorlavik.SenderBase {
        /// <summary>
        /// Forwards all six values and the caller's callback unchanged to add_potion_condition;
        /// nothing is boxed or sent in this method itself.
        /// </summary>
        public void Sendadd_potion_condition(uint a_potionid, uint a_objectid, uint a_conditionid, uint a_targetstatus, int a_statusup, battle_condition_struct[] a_conditions, System.Action<uint, uint, uint, uint, int, battle_condition_struct[], System.IAsyncResult, System.Exception> f) {
            this.add_potion_condition(a_potionid, a_objectid, a_conditionid, a_targetstatus, a_statusup, a_conditions, f);
        }
        /// <summary>
        /// Column form: entry i of every array belongs to the i-th message and a_element_count says
        /// how many entries to take. Six Sends go out, one per parameter, in the order potionid,
        /// objectid, conditionid, targetstatus, statusup, conditions, all under one message
        /// constant. Entries are copied as given; unlike the typed overloads, nothing is boxed
        /// here.
        /// </summary>
        public void Sendadd_potion_condition(object[] a_potionid, object[] a_objectid, object[] a_conditionid, object[] a_targetstatus, object[] a_statusup, object[] a_conditions, uint a_element_count) {
            // A fresh array of exactly a_element_count slots; with a count of 0, every Send below
            // still goes out, each carrying an empty array.
            object[] v0 = new object[a_element_count];
            // Array.Copy takes only the first a_element_count entries, so a longer source is
            // trimmed (5 entries with count 3 sends entries 0 to 2), while a shorter or null
            // source throws before anything is sent.
            System.Array.Copy(a_potionid, v0, (System.Int64)a_element_count);
            // Wrapped so that Send sees a single argument which is itself the whole column.
            object[] v1 = new object[1]{v0};
            // The completion lambda ignores both the result and any exception, so the caller of a
            // column form gets no report of how any of its Sends ended.
            this.Send(v1, 27287774233801149uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
            object[] v3 = new object[a_element_count];
            // If this copy throws, the potionid column from the Send above has already been issued
            // and stays sent.
            System.Array.Copy(a_objectid, v3, (System.Int64)a_element_count);
            object[] v4 = new object[1]{v3};
            this.Send(v4, 27287774233801149uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
            object[] v6 = new object[a_element_count];
            System.Array.Copy(a_conditionid, v6, (System.Int64)a_element_count);
            object[] v7 = new object[1]{v6};
            this.Send(v7, 27287774233801149uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
            object[] v9 = new object[a_element_count];
            System.Array.Copy(a_targetstatus, v9, (System.Int64)a_element_count);
            object[] v10 = new object[1]{v9};
            this.Send(v10, 27287774233801149uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
            object[] v12 = new object[a_element_count];
            System.Array.Copy(a_statusup, v12, (System.Int64)a_element_count);
            object[] v13 = new object[1]{v12};
            this.Send(v13, 27287774233801149uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
            object[] v15 = new object[a_element_count];
            // The conditions column is copied as plain objects; its struct entries are not run
            // through their boxer the way the typed forms do for struct arrays.
            System.Array.Copy(a_conditions, v15, (System.Int64)a_element_count);
            object[] v16 = new object[1]{v15};
            this.Send(v16, 27287774233801149uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
        }
        /// <summary>
        /// No-callback form: supplies a lambda that discards everything, so the caller gets no
        /// notice of completion or of an exception.
        /// </summary>
        public void questvaluetime_counter(uint a_type, System.UInt64 a_start, System.UInt64 a_end, System.UInt64 a_optionvalue1, System.UInt64 a_optionvalue2) {
            this.questvaluetime_counter(a_type, a_start, a_end, a_optionvalue1, a_optionvalue2, (uint b_type, System.UInt64 b_start, System.UInt64 b_end, System.UInt64 b_optionvalue1, System.UInt64 b_optionvalue2, System.IAsyncResult ar, System.Exception e) => {return;});
        }
        /// <summary>
        /// The completion lambda closes over the original arguments, so f receives exactly the
        /// values that were sent. For example, type 2, start 100, end 160 reaches f again as 2,
        /// 100, 160, together with the IAsyncResult and Exception from Send.
        /// </summary>
        public void questvaluetime_counter(uint a_type, System.UInt64 a_start, System.UInt64 a_end, System.UInt64 a_optionvalue1, System.UInt64 a_optionvalue2, System.Action<uint, System.UInt64, System.UInt64, System.UInt64, System.UInt64, System.IAsyncResult, System.Exception> f) {
            // The uint gets BoxerTag<uint> and the four 64-bit values get BoxerTag<UInt64>, so
            // each slot is boxed by the tag matching its declared type.
            object[] args = new object[5]{Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, a_type), Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<System.UInt64>.Tag, a_start), Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<System.UInt64>.Tag, a_end), Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<System.UInt64>.Tag, a_optionvalue1), Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<System.UInt64>.Tag, a_optionvalue2)};
            // f is called unconditionally once Send completes, including when e is non-null, so f
            // has to check e itself before trusting the outcome.
            this.Send(args, 1058400793664816120uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {f(a_type, a_start, a_end, a_optionvalue1, a_optionvalue2, a, e); return;});
        }
        /// <summary>
        /// Alias that reaches the no-callback form, which in turn supplies the do-nothing callback.
        /// </summary>
        public void Sendquestvaluetime_counter(uint a_type, System.UInt64 a_start, System.UInt64 a_end, System.UInt64 a_optionvalue1, System.UInt64 a_optionvalue2) {
            this.questvaluetime_counter(a_type, a_start, a_end, a_optionvalue1, a_optionvalue2);
        }
        /// <summary>
        /// Alias that passes the caller's callback through unchanged.
        /// </summary>
        public void Sendquestvaluetime_counter(uint a_type, System.UInt64 a_start, System.UInt64 a_end, System.UInt64 a_optionvalue1, System.UInt64 a_optionvalue2, System.Action<uint, System.UInt64, System.UInt64, System.UInt64, System.UInt64, System.IAsyncResult, System.Exception> f) {
            this.questvaluetime_counter(a_type, a_start, a_end, a_optionvalue1, a_optionvalue2, f);
        }
        /// <summary>
        /// Column form of the same message: five Sends, one per parameter in declaration order,
        /// each holding the first a_element_count entries of that column.
        /// </summary>
        public void Sendquestvaluetime_counter(object[] a_type, object[] a_start, object[] a_end, object[] a_optionvalue1, object[] a_optionvalue2, uint a_element_count) {
            object[] v0 = new object[a_element_count];
            System.Array.Copy(a_type, v0, (System.Int64)a_element_count);
            object[] v1 = new object[1]{v0};
            // Uses the same message constant as the boxed form above, but the payload is one
            // column array rather than five boxed values.
            this.Send(v1, 1058400793664816120uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
            object[] v3 = new object[a_element_count];
            // A copy failure here leaves the a_type column already sent while the remaining four
            // are not.
            System.Array.Copy(a_start, v3, (System.Int64)a_element_count);
            object[] v4 = new object[1]{v3};
            this.Send(v4, 1058400793664816120uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
            object[] v6 = new object[a_element_count];
            System.Array.Copy(a_end, v6, (System.Int64)a_element_count);
            object[] v7 = new object[1]{v6};
            this.Send(v7, 1058400793664816120uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
            object[] v9 = new object[a_element_count];
            System.Array.Copy(a_optionvalue1, v9, (System.Int64)a_element_count);
            object[] v10 = new object[1]{v9};
            this.Send(v10, 1058400793664816120uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
            object[] v12 = new object[a_element_count];
            System.Array.Copy(a_optionvalue2, v12, (System.Int64)a_element_count);
            object[] v13 = new object[1]{v12};
            // The last column goes out only if all four earlier copies succeeded.
            this.Send(v13, 1058400793664816120uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
        }
        /// <summary>
        /// No-callback form; the lambda it passes drops b_result, the IAsyncResult and the
        /// exception.
        /// </summary>
        public void exit_instantparty(uint a_result) {
            this.exit_instantparty(a_result, (uint b_result, System.IAsyncResult ar, System.Exception e) => {return;});
        }
        public void exit_instantparty(uint a_result, System.Action<uint, System.IAsyncResult, System.Exception> f) {
            // A single boxed uint is the entire payload of this message.
            object[] args = new object[1]{Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, a_result)};
            // The callback echoes a_result as it was sent, not a value read back from the
            // completion.
            this.Send(args, 108227650646701314uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {f(a_result, a, e); return;});
        }
        public void Sendexit_instantparty(uint a_result) {
            // Forwards to the single-argument overload above, so completion is silently ignored.
            this.exit_instantparty(a_result);
        }
        public void Sendexit_instantparty(uint a_result, System.Action<uint, System.IAsyncResult, System.Exception> f) {
            // Forwards with the caller's callback, which then sees a_result plus the completion
            // state.
            this.exit_instantparty(a_result, f);
        }
        /// <summary>
        /// With only one parameter, this column form makes a single Send. For a count of 4 it sends
        /// entries 0 to 3 of a_result as one array.
        /// </summary>
        public void Sendexit_instantparty(object[] a_result, uint a_element_count) {
            object[] v0 = new object[a_element_count];
            System.Array.Copy(a_result, v0, (System.Int64)a_element_count);
            object[] v1 = new object[1]{v0};
            this.Send(v1, 108227650646701314uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
        }
        /// <summary>
        /// No-callback form; the array reference is passed on unchanged to the callback form.
        /// </summary>
        public void condition_damage(condition_damage_struct[] a_condition_damages) {
            this.condition_damage(a_condition_damages, (condition_damage_struct[] b_condition_damages, System.IAsyncResult ar, System.Exception e) => {return;});
        }
        public void condition_damage(condition_damage_struct[] a_condition_damages, System.Action<condition_damage_struct[], System.IAsyncResult, System.Exception> f) {
            // Extend is given the per-element boxer for condition_damage_struct and the function
            // it returns is applied to the whole array, so the one slot holds that result rather
            // than the raw struct array.
            object[] args = new object[1]{Griffon.Lorlavik.BoxerTags.Extend<condition_damage_struct>(x => condition_damage_structExtensions.Box(Griffon.Lorlavik.BoxerTag<condition_damage_struct>.Tag, x)).Invoke(a_condition_damages)};
            // f gets back the same array reference that was passed in, so changes made to its
            // elements after this call show up in what f sees.
            this.Send(args, 1107984792265999325uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {f(a_condition_damages, a, e); return;});
        }
        public void Sendcondition_damage(condition_damage_struct[] a_condition_damages) {
            // Delegates to the no-callback form, which supplies the discarding lambda.
            this.condition_damage(a_condition_damages);
        }
        public void Sendcondition_damage(condition_damage_struct[] a_condition_damages, System.Action<condition_damage_struct[], System.IAsyncResult, System.Exception> f) {
            // Delegates to the callback form with f unchanged.
            this.condition_damage(a_condition_damages, f);
        }
        /// <summary>
        /// Column form: entries are copied as given without the per-element boxer that the typed
        /// form applies.
        /// </summary>
        public void Sendcondition_damage(object[] a_condition_damages, uint a_element_count) {
            object[] v0 = new object[a_element_count];
            System.Array.Copy(a_condition_damages, v0, (System.Int64)a_element_count);
            object[] v1 = new object[1]{v0};
            // A single Send, because the message has a single parameter.
            this.Send(v1, 1107984792265999325uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
        }
        public void notify_avatar_visibleflag_change(uint a_objectid, uint a_visibleflag) {
            // The discarding lambda means any send failure is invisible to this caller.
            this.notify_avatar_visibleflag_change(a_objectid, a_visibleflag, (uint b_objectid, uint b_visibleflag, System.IAsyncResult ar, System.Exception e) => {return;});
        }
        public void notify_avatar_visibleflag_change(uint a_objectid, uint a_visibleflag, System.Action<uint, uint, System.IAsyncResult, System.Exception> f) {
            // Both ids are boxed as uint, objectid first and visibleflag second; the slot order
            // follows the parameter order.
            object[] args = new object[2]{Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, a_objectid), Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, a_visibleflag)};
            // The callback gets both original values back with the completion state; it is called
            // whether or not e is set.
            this.Send(args, 332023863603061604uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {f(a_objectid, a_visibleflag, a, e); return;});
        }
        public void Sendnotify_avatar_visibleflag_change(uint a_objectid, uint a_visibleflag) {
            this.notify_avatar_visibleflag_change(a_objectid, a_visibleflag);
        }
        public void Sendnotify_avatar_visibleflag_change(uint a_objectid, uint a_visibleflag, System.Action<uint, uint, System.IAsyncResult, System.Exception> f) {
            this.notify_avatar_visibleflag_change(a_objectid, a_visibleflag, f);
        }
        /// <summary>
        /// Two Sends: the objectid column first, then the visibleflag column, each trimmed to
        /// a_element_count entries.
        /// </summary>
        public void Sendnotify_avatar_visibleflag_change(object[] a_objectid, object[] a_visibleflag, uint a_element_count) {
            object[] v0 = new object[a_element_count];
            System.Array.Copy(a_objectid, v0, (System.Int64)a_element_count);
            object[] v1 = new object[1]{v0};
            this.Send(v1, 332023863603061604uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
            object[] v3 = new object[a_element_count];
            // If a_visibleflag is shorter than a_element_count this throws after the objectid
            // column has already been sent.
            System.Array.Copy(a_visibleflag, v3, (System.Int64)a_element_count);
            object[] v4 = new object[1]{v3};
            this.Send(v4, 332023863603061604uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
        }
        public void guildbattle_standbyroom_initialize(uint a_selfobjectid, uint a_hostobjectid, teaminformation a_team, uint a_room_status, guildbattle_user_information_struct a_guildbattleinformation, roomslotdetail_struct[] a_slotdetails, backgroundparam_struct a_background, uint a_startbuttonstatus, playerinformation[] a_players) {
            // No-callback form for the nine-part room setup; completion and errors are dropped.
            this.guildbattle_standbyroom_initialize(a_selfobjectid, a_hostobjectid, a_team, a_room_status, a_guildbattleinformation, a_slotdetails, a_background, a_startbuttonstatus, a_players, (uint b_selfobjectid, uint b_hostobjectid, teaminformation b_team, uint b_room_status, guildbattle_user_information_struct b_guildbattleinformation, roomslotdetail_struct[] b_slotdetails, backgroundparam_struct b_background, uint b_startbuttonstatus, playerinformation[] b_players, System.IAsyncResult ar, System.Exception e) => {return;});
        }
        public void guildbattle_standbyroom_initialize(uint a_selfobjectid, uint a_hostobjectid, teaminformation a_team, uint a_room_status, guildbattle_user_information_struct a_guildbattleinformation, roomslotdetail_struct[] a_slotdetails, backgroundparam_struct a_background, uint a_startbuttonstatus, playerinformation[] a_players, System.Action<uint, uint, teaminformation, uint, guildbattle_user_information_struct, roomslotdetail_struct[], backgroundparam_struct, uint, playerinformation[], System.IAsyncResult, System.Exception> f) {
            // Nine slots in parameter order. The uints use BoxerTags.Box; the single structs team,
            // guildbattleinformation and background each use their own extension Box; the arrays
            // slotdetails and players go through Extend with a per-element boxer.
            object[] args = new object[9]{Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, a_selfobjectid), Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, a_hostobjectid), teaminformationExtensions.Box(Griffon.Lorlavik.BoxerTag<teaminformation>.Tag, a_team), Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, a_room_status), guildbattle_user_information_structExtensions.Box(Griffon.Lorlavik.BoxerTag<guildbattle_user_information_struct>.Tag, a_guildbattleinformation), Griffon.Lorlavik.BoxerTags.Extend<roomslotdetail_struct>(x => roomslotdetail_structExtensions.Box(Griffon.Lorlavik.BoxerTag<roomslotdetail_struct>.Tag, x)).Invoke(a_slotdetails), backgroundparam_structExtensions.Box(Griffon.Lorlavik.BoxerTag<backgroundparam_struct>.Tag, a_background), Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, a_startbuttonstatus), Griffon.Lorlavik.BoxerTags.Extend<playerinformation>(x => playerinformationExtensions.Box(Griffon.Lorlavik.BoxerTag<playerinformation>.Tag, x)).Invoke(a_players)};
            // The callback receives all nine original arguments, with the two arrays as the same
            // references passed in, followed by the IAsyncResult and Exception.
            this.Send(args, 616005393014155768uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {f(a_selfobjectid, a_hostobjectid, a_team, a_room_status, a_guildbattleinformation, a_slotdetails, a_background, a_startbuttonstatus, a_players, a, e); return;});
        }
        public void Sendguildbattle_standbyroom_initialize(uint a_selfobjectid, uint a_hostobjectid, teaminformation a_team, uint a_room_status, guildbattle_user_information_struct a_guildbattleinformation, roomslotdetail_struct[] a_slotdetails, backgroundparam_struct a_background, uint a_startbuttonstatus, playerinformation[] a_players) {
            // Forwards to the no-callback form.
            this.guildbattle_standbyroom_initialize(a_selfobjectid, a_hostobjectid, a_team, a_room_status, a_guildbattleinformation, a_slotdetails, a_background, a_startbuttonstatus, a_players);
        }
        public void Sendguildbattle_standbyroom_initialize(uint a_selfobjectid, uint a_hostobjectid, teaminformation a_team, uint a_room_status, guildbattle_user_information_struct a_guildbattleinformation, roomslotdetail_struct[] a_slotdetails, backgroundparam_struct a_background, uint a_startbuttonstatus, playerinformation[] a_players, System.Action<uint, uint, teaminformation, uint, guildbattle_user_information_struct, roomslotdetail_struct[], backgroundparam_struct, uint, playerinformation[], System.IAsyncResult, System.Exception> f) {
            // Forwards with the caller's callback unchanged.
            this.guildbattle_standbyroom_initialize(a_selfobjectid, a_hostobjectid, a_team, a_room_status, a_guildbattleinformation, a_slotdetails, a_background, a_startbuttonstatus, a_players, f);
        }
        /// <summary>
        /// Nine Sends, one per parameter, all under one message constant. If a_players is shorter
        /// than a_element_count, the copy before the last Send throws after the first eight columns
        /// have gone out.
        /// </summary>
        public void Sendguildbattle_standbyroom_initialize(object[] a_selfobjectid, object[] a_hostobjectid, object[] a_team, object[] a_room_status, object[] a_guildbattleinformation, object[] a_slotdetails, object[] a_background, object[] a_startbuttonstatus, object[] a_players, uint a_element_count) {
            object[] v0 = new object[a_element_count];
            System.Array.Copy(a_selfobjectid, v0, (System.Int64)a_element_count);
            object[] v1 = new object[1]{v0};
            this.Send(v1, 616005393014155768uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
            object[] v3 = new object[a_element_count];
            System.Array.Copy(a_hostobjectid, v3, (System.Int64)a_element_count);
            object[] v4 = new object[1]{v3};
            this.Send(v4, 616005393014155768uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
            object[] v6 = new object[a_element_count];
            // Struct columns such as team are copied as given; the typed form's struct-specific
            // Box is not applied to them here.
            System.Array.Copy(a_team, v6, (System.Int64)a_element_count);
            object[] v7 = new object[1]{v6};
            this.Send(v7, 616005393014155768uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
            object[] v9 = new object[a_element_count];
            System.Array.Copy(a_room_status, v9, (System.Int64)a_element_count);
            object[] v10 = new object[1]{v9};
            this.Send(v10, 616005393014155768uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
            object[] v12 = new object[a_element_count];
            System.Array.Copy(a_guildbattleinformation, v12, (System.Int64)a_element_count);
            object[] v13 = new object[1]{v12};
            this.Send(v13, 616005393014155768uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
            object[] v15 = new object[a_element_count];
            // The slotdetails column is copied as plain objects, not passed through Extend as in
            // the typed overload.
            System.Array.Copy(a_slotdetails, v15, (System.Int64)a_element_count);
            object[] v16 = new object[1]{v15};
            this.Send(v16, 616005393014155768uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
            object[] v18 = new object[a_element_count];
            System.Array.Copy(a_background, v18, (System.Int64)a_element_count);
            object[] v19 = new object[1]{v18};
            this.Send(v19, 616005393014155768uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
            object[] v21 = new object[a_element_count];
            System.Array.Copy(a_startbuttonstatus, v21, (System.Int64)a_element_count);
            object[] v22 = new object[1]{v21};
            this.Send(v22, 616005393014155768uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
            object[] v24 = new object[a_element_count];
            // Last copy; a failure here leaves the eight earlier column Sends already issued.
            System.Array.Copy(a_players, v24, (System.Int64)a_element_count);
            object[] v25 = new object[1]{v24};
            this.Send(v25, 616005393014155768uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
        }
        public void quest_point_view(uint a_type, uint a_count, uint a_difference) {
            // No-callback form; its lambda ignores the echoed type, count, difference and the
            // completion state.
            this.quest_point_view(a_type, a_count, a_difference, (uint b_type, uint b_count, uint b_difference, System.IAsyncResult ar, System.Exception e) => {return;});
        }
        public void quest_point_view(uint a_type, uint a_count, uint a_difference, System.Action<uint, uint, uint, System.IAsyncResult, System.Exception> f) {
            // Three uints boxed in the order type, count, difference.
            object[] args = new object[3]{Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, a_type), Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, a_count), Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, a_difference)};
            // f is called with the sent values; for type 1, count 10, difference 3 it receives 1,
            // 10, 3 plus the IAsyncResult and Exception.
            this.Send(args, 444616853111921115uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {f(a_type, a_count, a_difference, a, e); return;});
        }
        public void Sendquest_point_view(uint a_type, uint a_count, uint a_difference) {
            // Forwards to the no-callback form.
            this.quest_point_view(a_type, a_count, a_difference);
        }
        public void Sendquest_point_view(uint a_type, uint a_count, uint a_difference, System.Action<uint, uint, uint, System.IAsyncResult, System.Exception> f) {
            // Forwards with the caller's callback.
            this.quest_point_view(a_type, a_count, a_difference, f);
        }
        /// <summary>
        /// Column form: three Sends in the order type, count, difference, each trimmed to
        /// a_element_count entries.
        /// </summary>
        public void Sendquest_point_view(object[] a_type, object[] a_count, object[] a_difference, uint a_element_count) {
            object[] v0 = new object[a_element_count];
            System.Array.Copy(a_type, v0, (System.Int64)a_element_count);
            object[] v1 = new object[1]{v0};
            this.Send(v1, 444616853111921115uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
            object[] v3 = new object[a_element_count];
            // A short a_count array throws here with the type column already sent.
            System.Array.Copy(a_count, v3, (System.Int64)a_element_count);
            object[] v4 = new object[1]{v3};
            this.Send(v4, 444616853111921115uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
            object[] v6 = new object[a_element_count];
            System.Array.Copy(a_difference, v6, (System.Int64)a_element_count);
            object[] v7 = new object[1]{v6};
            this.Send(v7, 444616853111921115uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
        }
        public void response_regenerate_parts(response_regenerate_parts_struct[] a_targetparts) {
            // No-callback form; the array is handed on unchanged.
            this.response_regenerate_parts(a_targetparts, (response_regenerate_parts_struct[] b_targetparts, System.IAsyncResult ar, System.Exception e) => {return;});
        }
        public void response_regenerate_parts(response_regenerate_parts_struct[] a_targetparts, System.Action<response_regenerate_parts_struct[], System.IAsyncResult, System.Exception> f) {
            // Extend wraps the per-element boxer for response_regenerate_parts_struct and the
            // result is applied to the whole array, filling the single payload slot.
            object[] args = new object[1]{Griffon.Lorlavik.BoxerTags.Extend<response_regenerate_parts_struct>(x => response_regenerate_parts_structExtensions.Box(Griffon.Lorlavik.BoxerTag<response_regenerate_parts_struct>.Tag, x)).Invoke(a_targetparts)};
            // The callback receives the original array reference, not a copy.
            this.Send(args, 137370951881274572uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {f(a_targetparts, a, e); return;});
        }
        public void Sendresponse_regenerate_parts(response_regenerate_parts_struct[] a_targetparts) {
            // Forwards to the no-callback form.
            this.response_regenerate_parts(a_targetparts);
        }
        public void Sendresponse_regenerate_parts(response_regenerate_parts_struct[] a_targetparts, System.Action<response_regenerate_parts_struct[], System.IAsyncResult, System.Exception> f) {
            // Forwards with the caller's callback.
            this.response_regenerate_parts(a_targetparts, f);
        }
        /// <summary>
        /// Column form: one Send carrying the first a_element_count entries, copied without the
        /// per-element boxer.
        /// </summary>
        public void Sendresponse_regenerate_parts(object[] a_targetparts, uint a_element_count) {
            object[] v0 = new object[a_element_count];
            System.Array.Copy(a_targetparts, v0, (System.Int64)a_element_count);
            object[] v1 = new object[1]{v0};
            this.Send(v1, 137370951881274572uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
        }
        public void vanishbullet_notify(uint a_objectid, uint a_bulletobjid, uint a_skillid, uint a_actionid) {
            // No-callback form; completion and errors for this notice are dropped.
            this.vanishbullet_notify(a_objectid, a_bulletobjid, a_skillid, a_actionid, (uint b_objectid, uint b_bulletobjid, uint b_skillid, uint b_actionid, System.IAsyncResult ar, System.Exception e) => {return;});
        }
        public void vanishbullet_notify(uint a_objectid, uint a_bulletobjid, uint a_skillid, uint a_actionid, System.Action<uint, uint, uint, uint, System.IAsyncResult, System.Exception> f) {
            // Four uints boxed in order: objectid, bulletobjid, skillid, actionid.
            object[] args = new object[4]{Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, a_objectid), Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, a_bulletobjid), Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, a_skillid), Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, a_actionid)};
            // f is called once Send completes, with the four original ids and the completion
            // state, even when e is set.
            this.Send(args, 1022898226049871111uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {f(a_objectid, a_bulletobjid, a_skillid, a_actionid, a, e); return;});
        }
        public void Sendvanishbullet_notify(uint a_objectid, uint a_bulletobjid, uint a_skillid, uint a_actionid) {
            // Forwards to the no-callback form.
            this.vanishbullet_notify(a_objectid, a_bulletobjid, a_skillid, a_actionid);
        }
        public void Sendvanishbullet_notify(uint a_objectid, uint a_bulletobjid, uint a_skillid, uint a_actionid, System.Action<uint, uint, uint, uint, System.IAsyncResult, System.Exception> f) {
            // Forwards with the caller's callback.
            this.vanishbullet_notify(a_objectid, a_bulletobjid, a_skillid, a_actionid, f);
        }
        /// <summary>
        /// Column form: four Sends, one per id column in declaration order, each trimmed to
        /// a_element_count entries.
        /// </summary>
        public void Sendvanishbullet_notify(object[] a_objectid, object[] a_bulletobjid, object[] a_skillid, object[] a_actionid, uint a_element_count) {
            object[] v0 = new object[a_element_count];
            System.Array.Copy(a_objectid, v0, (System.Int64)a_element_count);
            object[] v1 = new object[1]{v0};
            this.Send(v1, 1022898226049871111uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
            object[] v3 = new object[a_element_count];
            // A short or null a_bulletobjid throws here after the objectid column has been sent.
            System.Array.Copy(a_bulletobjid, v3, (System.Int64)a_element_count);
            object[] v4 = new object[1]{v3};
            this.Send(v4, 1022898226049871111uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
            object[] v6 = new object[a_element_count];
            System.Array.Copy(a_skillid, v6, (System.Int64)a_element_count);
            object[] v7 = new object[1]{v6};
            this.Send(v7, 1022898226049871111uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
            object[] v9 = new object[a_element_count];
            System.Array.Copy(a_actionid, v9, (System.Int64)a_element_count);
            object[] v10 = new object[1]{v9};
            // The actionid column goes last, so it is sent only when the three earlier copies
            // succeeded.
            this.Send(v10, 1022898226049871111uL, 210u, 1u, (System.IAsyncResult a, System.Exception e) => {return;});
        }
        /// <summary>
        /// No-callback form for pop_npc; it hands a lambda that ignores the array, the IAsyncResult
        /// and the exception to the overload taking a callback.
        /// </summary>
        public void pop_npc(npcinformation[] a_npcmember) {
            this.pop_npc(a_npcmember, (npcinformation[] b_npcmember, System.IAsyncResult ar, System.Exception e) => {return;});
        }
    }
}
