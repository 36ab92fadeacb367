/*
 * Builds outgoing messages for several message kinds and passes them to the inherited Send method.
 * For each kind, a typed method boxes its arguments into an object array in parameter order. It
 * calls Send with a 64-bit constant for that kind, the values 210 and 1, and a completion lambda.
 * The lambda passes the caller's original arguments, the IAsyncResult and any Exception to the
 * callback. Send-prefixed overloads that take typed arguments only forward to the typed methods. A
 * count-based overload for each kind takes arrays that are already boxed and calls Send once per
 * argument array, with an empty completion lambda.
 */
using System;
using Griffon.Lorlavik;
namespace Griffon.mission_protocol
{
	public partial class SenderServer : SenderBase
	{
		/// <summary>
		/// Slot 0 of a one-slot payload holds the whole NPC array. BoxerTags.Extend receives the
		/// per-element boxer, and the function it returns is applied to a_npcmember. When Send
		/// calls the completion lambda, the callback receives the caller's original array, not the
		/// boxed form.
		/// </summary>
		public void pop_npc(npcinformation[] a_npcmember, Action<npcinformation[], IAsyncResult, Exception> f)
		{
			object[] tm0 = new object[1];
			tm0[0] = BoxerTags.Extend<npcinformation>(x => npcinformationExtensions.Box(BoxerTag<npcinformation>.Tag, x)).Invoke(a_npcmember);
			// The count-based Sendpop_npc below uses the same constant 166871715779864015, so both
			// forms go out as the same message kind. If either one changes, keep them equal.
			this.Send(tm0, 166871715779864015ul, 210ul, 1ul, (p,e) => {
				f(a_npcmember, p, e);}
			);
		}
		public void Sendpop_npc(npcinformation[] a_npcmember)
		{
			// Forwards to the single-argument pop_npc overload, which takes no callback.
			this.pop_npc(a_npcmember);
		}
		public void Sendpop_npc(npcinformation[] a_npcmember, Action<npcinformation[], IAsyncResult, Exception> f)
		{
			this.pop_npc(a_npcmember, f);
		}
		/// <summary>
		/// The caller has already boxed these entries. Only the first a_element_count references
		/// are copied into a new array, so replacing slots in a_npcmember afterwards does not
		/// change what was sent. Array.Copy throws ArgumentException if the count is larger than
		/// a_npcmember.Length, for example a count of 5 with a 3-entry array.
		/// </summary>
		public void Sendpop_npc(object[] a_npcmember, uint a_element_count)
		{
			object[] tm0 = new object[a_element_count];
			Array.Copy(a_npcmember, tm0, a_element_count);
			
			// The copied array becomes the only slot, which matches the one-slot layout of the
			// typed pop_npc. The lambda is empty, so completion and any Exception are not
			// reported.
			object[] tm1 = new object[1];
			tm1[0] = tm0;
			this.Send(tm1, 166871715779864015ul, 210ul, 1ul, (p,e) => {});
		}
		public void quest_stage_initialize(uint a_objectid, uint a_selfteamid, questid_struct a_questid, uint a_onstageid, eventlocation[] a_eventlocs, stage_information[] a_stageid, uint[] a_npcmasterids)
		{
			// Passes an empty lambda, so any Exception from the send is dropped.
			this.quest_stage_initialize(a_objectid, a_selfteamid, a_questid, a_onstageid, a_eventlocs, a_stageid, a_npcmasterids, (b_objectid,b_selfteamid,b_questid,b_onstageid,b_eventlocs,b_stageid,b_npcmasterids,ar,e) => {});
		}
		public void quest_stage_initialize(uint a_objectid, uint a_selfteamid, questid_struct a_questid, uint a_onstageid, eventlocation[] a_eventlocs, stage_information[] a_stageid, uint[] a_npcmasterids, Action<uint, uint, questid_struct, uint, eventlocation[], stage_information[], uint[], IAsyncResult, Exception> f)
		{
			// Seven slots, one per parameter in declaration order. Scalars use BoxerTag<uint>, the
			// quest id uses its own extension boxer, and the three arrays go through
			// BoxerTags.Extend with their element boxers. The slot order is the payload layout, so
			// reordering these assignments changes what the receiver reads at each position.
			object[] tm0 = new object[7];
			tm0[0] = BoxerTags.Box(BoxerTag<uint>.Tag, a_objectid);
			tm0[1] = BoxerTags.Box(BoxerTag<uint>.Tag, a_selfteamid);
			tm0[2] = questid_structExtensions.Box(BoxerTag<questid_struct>.Tag, a_questid);
			tm0[3] = BoxerTags.Box(BoxerTag<uint>.Tag, a_onstageid);
			tm0[4] = BoxerTags.Extend<eventlocation>(x => eventlocationExtensions.Box(BoxerTag<eventlocation>.Tag, x)).Invoke(a_eventlocs);
			tm0[5] = BoxerTags.Extend<stage_information>(x => stage_informationExtensions.Box(BoxerTag<stage_information>.Tag, x)).Invoke(a_stageid);
			tm0[6] = BoxerTags.Extend<uint>(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)).Invoke(a_npcmasterids);
			// Same constant as the count-based overload further down. On completion the callback
			// receives all seven original arguments with the IAsyncResult and Exception, so one
			// handler can tell several sends apart.
			this.Send(tm0, 1021104940442807130ul, 210ul, 1ul, (p,e) => {
				f(a_objectid, a_selfteamid, a_questid, a_onstageid, a_eventlocs, a_stageid, a_npcmasterids, p, e);}
			);
		}
		public void Sendquest_stage_initialize(uint a_objectid, uint a_selfteamid, questid_struct a_questid, uint a_onstageid, eventlocation[] a_eventlocs, stage_information[] a_stageid, uint[] a_npcmasterids)
		{
			// Forwards to the callback-free overload, which supplies the empty lambda.
			this.quest_stage_initialize(a_objectid, a_selfteamid, a_questid, a_onstageid, a_eventlocs, a_stageid, a_npcmasterids);
		}
		public void Sendquest_stage_initialize(uint a_objectid, uint a_selfteamid, questid_struct a_questid, uint a_onstageid, eventlocation[] a_eventlocs, stage_information[] a_stageid, uint[] a_npcmasterids, Action<uint, uint, questid_struct, uint, eventlocation[], stage_information[], uint[], IAsyncResult, Exception> f)
		{
			this.quest_stage_initialize(a_objectid, a_selfteamid, a_questid, a_onstageid, a_eventlocs, a_stageid, a_npcmasterids, f);
		}
		/// <summary>
		/// Unlike the typed form, this overload does not build one seven-slot payload. It calls
		/// Send seven times under the same constant, once per argument array, in parameter order.
		/// One a_element_count applies to all seven arrays. With a count of 2 and a 1-entry
		/// a_eventlocs, the first four Sends go out and the fifth Array.Copy throws, so the
		/// messages already sent stay sent.
		/// </summary>
		public void Sendquest_stage_initialize(object[] a_objectid, object[] a_selfteamid, object[] a_questid, object[] a_onstageid, object[] a_eventlocs, object[] a_stageid, object[] a_npcmasterids, uint a_element_count)
		{
			object[] tm0 = new object[a_element_count];
			Array.Copy(a_objectid, tm0, a_element_count);

			object[] tm1 = new object[1];
			tm1[0] = tm0;
			// Each of these Sends gets an empty lambda, so neither completion nor failure is
			// reported for any of the seven.
			this.Send(tm1, 1021104940442807130ul, 210ul, 1ul, (p,e) => {});

			object[] tm2 = new object[a_element_count];
			Array.Copy(a_selfteamid, tm2, a_element_count);

			object[] tm3 = new object[1];
			tm3[0] = tm2;
			this.Send(tm3, 1021104940442807130ul, 210ul, 1ul, (p,e) => {});

			object[] tm4 = new object[a_element_count];
			Array.Copy(a_questid, tm4, a_element_count);

			object[] tm5 = new object[1];
			tm5[0] = tm4;
			this.Send(tm5, 1021104940442807130ul, 210ul, 1ul, (p,e) => {});

			object[] tm6 = new object[a_element_count];
			Array.Copy(a_onstageid, tm6, a_element_count);

			object[] tm7 = new object[1];
			tm7[0] = tm6;
			this.Send(tm7, 1021104940442807130ul, 210ul, 1ul, (p,e) => {});

			object[] tm8 = new object[a_element_count];
			Array.Copy(a_eventlocs, tm8, a_element_count);

			object[] tm9 = new object[1];
			tm9[0] = tm8;
			this.Send(tm9, 1021104940442807130ul, 210ul, 1ul, (p,e) => {});

			object[] tm10 = new object[a_element_count];
			Array.Copy(a_stageid, tm10, a_element_count);

			object[] tm11 = new object[1];
			tm11[0] = tm10;
			this.Send(tm11, 1021104940442807130ul, 210ul, 1ul, (p,e) => {});

			object[] tm12 = new object[a_element_count];
			Array.Copy(a_npcmasterids, tm12, a_element_count);

			object[] tm13 = new object[1];
			tm13[0] = tm12;
			this.Send(tm13, 1021104940442807130ul, 210ul, 1ul, (p,e) => {});
		}
		public void ping_down(ulong a_cl_time, ulong a_sv_time)
		{
			// Callback-free form: completion and errors are discarded.
			this.ping_down(a_cl_time, a_sv_time, (b_cl_time,b_sv_time,ar,e) => {});
		}
		public void ping_down(ulong a_cl_time, ulong a_sv_time, Action<ulong, ulong, IAsyncResult, Exception> f)
		{
			// Two ulong slots: a_cl_time first, then a_sv_time. The callback gets both values back
			// unchanged.
			object[] tm0 = new object[2];
			tm0[0] = BoxerTags.Box(BoxerTag<ulong>.Tag, a_cl_time);
			tm0[1] = BoxerTags.Box(BoxerTag<ulong>.Tag, a_sv_time);
			this.Send(tm0, 926890093859091336ul, 210ul, 1ul, (p,e) => {
				f(a_cl_time, a_sv_time, p, e);}
			);
		}
		public void Sendping_down(ulong a_cl_time, ulong a_sv_time)
		{
			this.ping_down(a_cl_time, a_sv_time);
		}
		public void Sendping_down(ulong a_cl_time, ulong a_sv_time, Action<ulong, ulong, IAsyncResult, Exception> f)
		{
			this.ping_down(a_cl_time, a_sv_time, f);
		}
		/// <summary>
		/// Sends the first a_element_count entries of a_cl_time, then those of a_sv_time, as two
		/// separate messages under the ping constant. With a count of 3 and a 2-entry a_sv_time,
		/// the first message is sent and the second copy throws.
		/// </summary>
		public void Sendping_down(object[] a_cl_time, object[] a_sv_time, uint a_element_count)
		{
			object[] tm0 = new object[a_element_count];
			Array.Copy(a_cl_time, tm0, a_element_count);

			object[] tm1 = new object[1];
			tm1[0] = tm0;
			this.Send(tm1, 926890093859091336ul, 210ul, 1ul, (p,e) => {});

			object[] tm2 = new object[a_element_count];
			Array.Copy(a_sv_time, tm2, a_element_count);

			object[] tm3 = new object[1];
			tm3[0] = tm2;
			this.Send(tm3, 926890093859091336ul, 210ul, 1ul, (p,e) => {});
		}
		public void stage_move(uint a_objectid, uint a_targetstageid, vector2_xz_direction a_position, string a_eventtscriptname, ulong a_eventstarttime, ulong a_eventendtime)
		{
			// Forwards with an empty lambda, so the caller gets no result.
			this.stage_move(a_objectid, a_targetstageid, a_position, a_eventtscriptname, a_eventstarttime, a_eventendtime, (b_objectid,b_targetstageid,b_position,b_eventtscriptname,b_eventstarttime,b_eventendtime,ar,e) => {});
		}
		public void stage_move(uint a_objectid, uint a_targetstageid, vector2_xz_direction a_position, string a_eventtscriptname, ulong a_eventstarttime, ulong a_eventendtime, Action<uint, uint, vector2_xz_direction, string, ulong, ulong, IAsyncResult, Exception> f)
		{
			// Six slots in parameter order. The position goes through its own struct boxer, the
			// script name through BoxerTag<string>, and the two ulong times fill slots 4 and 5.
			object[] tm0 = new object[6];
			tm0[0] = BoxerTags.Box(BoxerTag<uint>.Tag, a_objectid);
			tm0[1] = BoxerTags.Box(BoxerTag<uint>.Tag, a_targetstageid);
			tm0[2] = vector2_xz_directionExtensions.Box(BoxerTag<vector2_xz_direction>.Tag, a_position);
			tm0[3] = BoxerTags.Box(BoxerTag<string>.Tag, a_eventtscriptname);
			tm0[4] = BoxerTags.Box(BoxerTag<ulong>.Tag, a_eventstarttime);
			tm0[5] = BoxerTags.Box(BoxerTag<ulong>.Tag, a_eventendtime);
			// The callback receives all six original arguments, including the position struct
			// value that was passed in.
			this.Send(tm0, 1090405247065908771ul, 210ul, 1ul, (p,e) => {
				f(a_objectid, a_targetstageid, a_position, a_eventtscriptname, a_eventstarttime, a_eventendtime, p, e);}
			);
		}
		public void Sendstage_move(uint a_objectid, uint a_targetstageid, vector2_xz_direction a_position, string a_eventtscriptname, ulong a_eventstarttime, ulong a_eventendtime)
		{
			this.stage_move(a_objectid, a_targetstageid, a_position, a_eventtscriptname, a_eventstarttime, a_eventendtime);
		}
		public void Sendstage_move(uint a_objectid, uint a_targetstageid, vector2_xz_direction a_position, string a_eventtscriptname, ulong a_eventstarttime, ulong a_eventendtime, Action<uint, uint, vector2_xz_direction, string, ulong, ulong, IAsyncResult, Exception> f)
		{
			this.stage_move(a_objectid, a_targetstageid, a_position, a_eventtscriptname, a_eventstarttime, a_eventendtime, f);
		}
		/// <summary>
		/// Calls Send six times under the stage-move constant, once per argument array. Each call
		/// carries a_element_count entries copied from that array. Every array must hold at least
		/// that many entries, or Array.Copy throws partway through the sequence.
		/// </summary>
		public void Sendstage_move(object[] a_objectid, object[] a_targetstageid, object[] a_position, object[] a_eventtscriptname, object[] a_eventstarttime, object[] a_eventendtime, uint a_element_count)
		{
			object[] tm0 = new object[a_element_count];
			Array.Copy(a_objectid, tm0, a_element_count);

			object[] tm1 = new object[1];
			tm1[0] = tm0;
			this.Send(tm1, 1090405247065908771ul, 210ul, 1ul, (p,e) => {});

			object[] tm2 = new object[a_element_count];
			Array.Copy(a_targetstageid, tm2, a_element_count);

			object[] tm3 = new object[1];
			tm3[0] = tm2;
			this.Send(tm3, 1090405247065908771ul, 210ul, 1ul, (p,e) => {});

			object[] tm4 = new object[a_element_count];
			Array.Copy(a_position, tm4, a_element_count);

			object[] tm5 = new object[1];
			tm5[0] = tm4;
			this.Send(tm5, 1090405247065908771ul, 210ul, 1ul, (p,e) => {});

			object[] tm6 = new object[a_element_count];
			Array.Copy(a_eventtscriptname, tm6, a_element_count);

			object[] tm7 = new object[1];
			tm7[0] = tm6;
			this.Send(tm7, 1090405247065908771ul, 210ul, 1ul, (p,e) => {});

			object[] tm8 = new object[a_element_count];
			Array.Copy(a_eventstarttime, tm8, a_element_count);

			object[] tm9 = new object[1];
			tm9[0] = tm8;
			this.Send(tm9, 1090405247065908771ul, 210ul, 1ul, (p,e) => {});

			object[] tm10 = new object[a_element_count];
			Array.Copy(a_eventendtime, tm10, a_element_count);

			object[] tm11 = new object[1];
			tm11[0] = tm10;
			this.Send(tm11, 1090405247065908771ul, 210ul, 1ul, (p,e) => {});
		}
		public void status_add_value_notify(uint a_id, uint[] a_value_index, uint[] a_add_values)
		{
			// Callback-free form with an empty lambda.
			this.status_add_value_notify(a_id, a_value_index, a_add_values, (b_id,b_value_index,b_add_values,ar,e) => {});
		}
		public void status_add_value_notify(uint a_id, uint[] a_value_index, uint[] a_add_values, Action<uint, uint[], uint[], IAsyncResult, Exception> f)
		{
			// Slot 0 holds the id, and slots 1 and 2 hold the two uint arrays, each boxed element
			// by element. Their lengths are not compared here, so arrays of different lengths are
			// sent as they are.
			object[] tm0 = new object[3];
			tm0[0] = BoxerTags.Box(BoxerTag<uint>.Tag, a_id);
			tm0[1] = BoxerTags.Extend<uint>(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)).Invoke(a_value_index);
			tm0[2] = BoxerTags.Extend<uint>(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)).Invoke(a_add_values);
			this.Send(tm0, 613906305629271874ul, 210ul, 1ul, (p,e) => {
				f(a_id, a_value_index, a_add_values, p, e);}
			);
		}
		public void Sendstatus_add_value_notify(uint a_id, uint[] a_value_index, uint[] a_add_values)
		{
			this.status_add_value_notify(a_id, a_value_index, a_add_values);
		}
		public void Sendstatus_add_value_notify(uint a_id, uint[] a_value_index, uint[] a_add_values, Action<uint, uint[], uint[], IAsyncResult, Exception> f)
		{
			this.status_add_value_notify(a_id, a_value_index, a_add_values, f);
		}
		/// <summary>
		/// Three Sends under the status constant, for a_id, a_value_index and a_add_values in that
		/// order, each cut to a_element_count entries.
		/// </summary>
		public void Sendstatus_add_value_notify(object[] a_id, object[] a_value_index, object[] a_add_values, uint a_element_count)
		{
			object[] tm0 = new object[a_element_count];
			Array.Copy(a_id, tm0, a_element_count);

			object[] tm1 = new object[1];
			tm1[0] = tm0;
			this.Send(tm1, 613906305629271874ul, 210ul, 1ul, (p,e) => {});

			object[] tm2 = new object[a_element_count];
			Array.Copy(a_value_index, tm2, a_element_count);

			object[] tm3 = new object[1];
			tm3[0] = tm2;
			this.Send(tm3, 613906305629271874ul, 210ul, 1ul, (p,e) => {});

			object[] tm4 = new object[a_element_count];
			Array.Copy(a_add_values, tm4, a_element_count);

			object[] tm5 = new object[1];
			tm5[0] = tm4;
			this.Send(tm5, 613906305629271874ul, 210ul, 1ul, (p,e) => {});
		}
		public void add_hate(hateaddvalue_struct[] a_hates)
		{
			// Callback-free form with an empty lambda.
			this.add_hate(a_hates, (b_hates,ar,e) => {});
		}
		public void add_hate(hateaddvalue_struct[] a_hates, Action<hateaddvalue_struct[], IAsyncResult, Exception> f)
		{
			// One slot holds the whole array, boxed per element with
			// hateaddvalue_structExtensions.Box.
			object[] tm0 = new object[1];
			tm0[0] = BoxerTags.Extend<hateaddvalue_struct>(x => hateaddvalue_structExtensions.Box(BoxerTag<hateaddvalue_struct>.Tag, x)).Invoke(a_hates);
			this.Send(tm0, 642548639653269682ul, 210ul, 1ul, (p,e) => {
				f(a_hates, p, e);}
			);
		}
		public void Sendadd_hate(hateaddvalue_struct[] a_hates)
		{
			this.add_hate(a_hates);
		}
		public void Sendadd_hate(hateaddvalue_struct[] a_hates, Action<hateaddvalue_struct[], IAsyncResult, Exception> f)
		{
			this.add_hate(a_hates, f);
		}
		/// <summary>
		/// A single Send of the first a_element_count entries, which keeps the one-slot layout of
		/// the typed add_hate.
		/// </summary>
		public void Sendadd_hate(object[] a_hates, uint a_element_count)
		{
			object[] tm0 = new object[a_element_count];
			Array.Copy(a_hates, tm0, a_element_count);

			object[] tm1 = new object[1];
			tm1[0] = tm0;
			this.Send(tm1, 642548639653269682ul, 210ul, 1ul, (p,e) => {});
		}
		public void suggestion_surrender_notify(uint a_suggestion_objectid, uint[] a_answer)
		{
			// Callback-free form with an empty lambda.
			this.suggestion_surrender_notify(a_suggestion_objectid, a_answer, (b_suggestion_objectid,b_answer,ar,e) => {});
		}
		public void suggestion_surrender_notify(uint a_suggestion_objectid, uint[] a_answer, Action<uint, uint[], IAsyncResult, Exception> f)
		{
			// Slot 0 holds the object id, and slot 1 holds the answer array boxed per uint.
			object[] tm0 = new object[2];
			tm0[0] = BoxerTags.Box(BoxerTag<uint>.Tag, a_suggestion_objectid);
			tm0[1] = BoxerTags.Extend<uint>(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)).Invoke(a_answer);
			this.Send(tm0, 658338665990793647ul, 210ul, 1ul, (p,e) => {
				f(a_suggestion_objectid, a_answer, p, e);}
			);
		}
		public void Sendsuggestion_surrender_notify(uint a_suggestion_objectid, uint[] a_answer)
		{
			this.suggestion_surrender_notify(a_suggestion_objectid, a_answer);
		}
		public void Sendsuggestion_surrender_notify(uint a_suggestion_objectid, uint[] a_answer, Action<uint, uint[], IAsyncResult, Exception> f)
		{
			this.suggestion_surrender_notify(a_suggestion_objectid, a_answer, f);
		}
		/// <summary>
		/// Two Sends, first the object ids and then the answers, both cut to the same
		/// a_element_count.
		/// </summary>
		public void Sendsuggestion_surrender_notify(object[] a_suggestion_objectid, object[] a_answer, uint a_element_count)
		{
			object[] tm0 = new object[a_element_count];
			Array.Copy(a_suggestion_objectid, tm0, a_element_count);

			object[] tm1 = new object[1];
			tm1[0] = tm0;
			this.Send(tm1, 658338665990793647ul, 210ul, 1ul, (p,e) => {});

			object[] tm2 = new object[a_element_count];
			Array.Copy(a_answer, tm2, a_element_count);

			object[] tm3 = new object[1];
			tm3[0] = tm2;
			this.Send(tm3, 658338665990793647ul, 210ul, 1ul, (p,e) => {});
		}
		public void quest_result_escape(uint a_resultrank, questresultbase_struct a_questresultdata)
		{
			// Callback-free form with an empty lambda.
			this.quest_result_escape(a_resultrank, a_questresultdata, (b_resultrank,b_questresultdata,ar,e) => {});
		}
		public void quest_result_escape(uint a_resultrank, questresultbase_struct a_questresultdata, Action<uint, questresultbase_struct, IAsyncResult, Exception> f)
		{
			// Two slots: the rank boxed as a uint, then the result struct boxed as one value by
			// its extension boxer.
			object[] tm0 = new object[2];
			tm0[0] = BoxerTags.Box(BoxerTag<uint>.Tag, a_resultrank);
			tm0[1] = questresultbase_structExtensions.Box(BoxerTag<questresultbase_struct>.Tag, a_questresultdata);
			this.Send(tm0, 1117054253378111016ul, 210ul, 1ul, (p,e) => {
				f(a_resultrank, a_questresultdata, p, e);}
			);
		}
		public void Sendquest_result_escape(uint a_resultrank, questresultbase_struct a_questresultdata)
		{
			this.quest_result_escape(a_resultrank, a_questresultdata);
		}
		public void Sendquest_result_escape(uint a_resultrank, questresultbase_struct a_questresultdata, Action<uint, questresultbase_struct, IAsyncResult, Exception> f)
		{
			this.quest_result_escape(a_resultrank, a_questresultdata, f);
		}
		/// <summary>
		/// Two Sends under the escape-result constant: ranks first, then result data.
		/// </summary>
		public void Sendquest_result_escape(object[] a_resultrank, object[] a_questresultdata, uint a_element_count)
		{
			object[] tm0 = new object[a_element_count];
			Array.Copy(a_resultrank, tm0, a_element_count);

			object[] tm1 = new object[1];
			tm1[0] = tm0;
			this.Send(tm1, 1117054253378111016ul, 210ul, 1ul, (p,e) => {});

			object[] tm2 = new object[a_element_count];
			Array.Copy(a_questresultdata, tm2, a_element_count);

			object[] tm3 = new object[1];
			tm3[0] = tm2;
			this.Send(tm3, 1117054253378111016ul, 210ul, 1ul, (p,e) => {});
		}
		public void administration_message(uint a_type, string a_message)
		{
			// Callback-free form with an empty lambda.
			this.administration_message(a_type, a_message, (b_type,b_message,ar,e) => {});
		}
		public void administration_message(uint a_type, string a_message, Action<uint, string, IAsyncResult, Exception> f)
		{
			// Slot 0 holds the type as a uint, and slot 1 holds the message string boxed with
			// BoxerTag<string>.
			object[] tm0 = new object[2];
			tm0[0] = BoxerTags.Box(BoxerTag<uint>.Tag, a_type);
			tm0[1] = BoxerTags.Box(BoxerTag<string>.Tag, a_message);
			this.Send(tm0, 1057193971862987802ul, 210ul, 1ul, (p,e) => {
				f(a_type, a_message, p, e);}
			);
		}
		public void Sendadministration_message(uint a_type, string a_message)
		{
			this.administration_message(a_type, a_message);
		}
		public void Sendadministration_message(uint a_type, string a_message, Action<uint, string, IAsyncResult, Exception> f)
		{
			this.administration_message(a_type, a_message, f);
		}
		/// <summary>
		/// Two Sends: the types slice, then the messages slice, each of length a_element_count.
		/// </summary>
		public void Sendadministration_message(object[] a_type, object[] a_message, uint a_element_count)
		{
			object[] tm0 = new object[a_element_count];
			Array.Copy(a_type, tm0, a_element_count);

			object[] tm1 = new object[1];
			tm1[0] = tm0;
			this.Send(tm1, 1057193971862987802ul, 210ul, 1ul, (p,e) => {});

			object[] tm2 = new object[a_element_count];
			Array.Copy(a_message, tm2, a_element_count);

			object[] tm3 = new object[1];
			tm3[0] = tm2;
			this.Send(tm3, 1057193971862987802ul, 210ul, 1ul, (p,e) => {});
		}
		public void update_instantparty_member(uint a_leaderobjectid, chatroomcharacterinformation[] a_members)
		{
			// Callback-free form with an empty lambda.
			this.update_instantparty_member(a_leaderobjectid, a_members, (b_leaderobjectid,b_members,ar,e) => {});
		}
		public void update_instantparty_member(uint a_leaderobjectid, chatroomcharacterinformation[] a_members, Action<uint, chatroomcharacterinformation[], IAsyncResult, Exception> f)
		{
			// Slot 0 holds the leader object id, and slot 1 holds the member array boxed per
			// element. The callback receives the caller's original member array.
			object[] tm0 = new object[2];
			tm0[0] = BoxerTags.Box(BoxerTag<uint>.Tag, a_leaderobjectid);
			tm0[1] = BoxerTags.Extend<chatroomcharacterinformation>(x => chatroomcharacterinformationExtensions.Box(BoxerTag<chatroomcharacterinformation>.Tag, x)).Invoke(a_members);
			this.Send(tm0, 517506336727777669ul, 210ul, 1ul, (p,e) => {
				f(a_leaderobjectid, a_members, p, e);}
			);
		}
		public void Sendupdate_instantparty_member(uint a_leaderobjectid, chatroomcharacterinformation[] a_members)
		{
			this.update_instantparty_member(a_leaderobjectid, a_members);
		}
		public void Sendupdate_instantparty_member(uint a_leaderobjectid, chatroomcharacterinformation[] a_members, Action<uint, chatroomcharacterinformation[], IAsyncResult, Exception> f)
		{
			this.update_instantparty_member(a_leaderobjectid, a_members, f);
		}
		/// <summary>
		/// Two Sends, leader ids first and then members, each cut to a_element_count. A count
		/// larger than either array makes Array.Copy throw before that array's Send.
		/// </summary>
		public void Sendupdate_instantparty_member(object[] a_leaderobjectid, object[] a_members, uint a_element_count)
		{
			object[] tm0 = new object[a_element_count];
			Array.Copy(a_leaderobjectid, tm0, a_element_count);

			object[] tm1 = new object[1];
			tm1[0] = tm0;
			this.Send(tm1, 517506336727777669ul, 210ul, 1ul, (p,e) => {});

			object[] tm2 = new object[a_element_count];
			Array.Copy(a_members, tm2, a_element_count);

			object[] tm3 = new object[1];
			tm3[0] = tm2;
			this.Send(tm3, 517506336727777669ul, 210ul, 1ul, (p,e) => {});
		}
	}
}
