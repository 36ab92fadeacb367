/*
 * Packs the arguments of several mission-protocol messages into object arrays and passes each
 * array to the inherited Send. Every call also carries a 64-bit constant, which is the same across
 * all overloads of one message, plus the values 210UL and 1UL, which every message here shares.
 * Each message has a typed overload that boxes its arguments through the Lorlavik boxer tags, and
 * a shorter overload that supplies a callback that does nothing. Send-prefixed wrappers forward to
 * those two, and an object-array overload makes one Send call per parameter, in declaration order.
 * Completion callbacks get back the caller's original arguments together with the IAsyncResult and
 * Exception handed to the lambda.
 */
namespace Griffon.mission_protocol
{
public partial class SenderServer : global::Griffon.Lorlavik.SenderBase
{
    /// <summary>
    /// Typed overload. It boxes both arguments into one args array and makes a single Send call.
    /// The lambda given to Send forwards the caller's own unboxed values to f.
    /// </summary>
    public void pvp_dead_playercharacter(global::Griffon.mission_protocol.respawn_param_struct a_respwan_param, uint a_killingobjectid, global::System.Action<global::Griffon.mission_protocol.respawn_param_struct, uint, global::System.IAsyncResult, global::System.Exception> f)
    {
        // Array order matches parameter order, and C# evaluates initializer elements left to
        // right, so a_respwan_param is boxed before a_killingobjectid. Each element wraps a lambda
        // in a Func and invokes it at once, which yields the same object as calling the boxer
        // directly. The struct goes through its own tag's Box method, while the uint goes through
        // BoxerTags.Box with the uint tag.
        object[] args = new object[]
        {
            new global::System.Func<global::Griffon.mission_protocol.respawn_param_struct, object>(x => Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.respawn_param_struct>.Tag.Box(x)).Invoke(a_respwan_param),
            new global::System.Func<uint, object>(x => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, x)).Invoke(a_killingobjectid)
        };
        // The lambda captures the parameters rather than the boxed objects, so f sees exactly what
        // the caller passed. f is not checked for null here, and invoking the lambda with a null f
        // throws NullReferenceException.
        Send(args, 285969420273548320UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { f(a_respwan_param, a_killingobjectid, a, e); });
    }

    /// <summary>
    /// Forwards both arguments to a pvp_dead_playercharacter overload without passing a callback of
    /// its own.
    /// </summary>
    public void Sendpvp_dead_playercharacter(global::Griffon.mission_protocol.respawn_param_struct a_respwan_param, uint a_killingobjectid)
    {
        pvp_dead_playercharacter(a_respwan_param, a_killingobjectid);
    }

    /// <summary>
    /// Passes both arguments and f unchanged to the typed overload, so boxing, the message constant
    /// and callback forwarding are identical.
    /// </summary>
    public void Sendpvp_dead_playercharacter(global::Griffon.mission_protocol.respawn_param_struct a_respwan_param, uint a_killingobjectid, global::System.Action<global::Griffon.mission_protocol.respawn_param_struct, uint, global::System.IAsyncResult, global::System.Exception> f)
    {
        pvp_dead_playercharacter(a_respwan_param, a_killingobjectid, f);
    }

    /// <summary>
    /// Object-array overload. It does not combine the two inputs into one message. Each array is
    /// trimmed to its first a_element_count elements and sent on its own, giving two Send calls
    /// with the same constant. Elements are copied as given, without the BoxerTag boxing of the
    /// typed path. Example: with a_element_count 3, the first call carries a three-element copy of
    /// a_respwan_param and the second a three-element copy of a_killingobjectid.
    /// </summary>
    public void Sendpvp_dead_playercharacter(object[] a_respwan_param, object[] a_killingobjectid, uint a_element_count)
    {
        {
            // a_element_count is a uint, so it converts to long and selects Array.Copy's
            // long-count overload. A count larger than the source length makes Array.Copy throw
            // ArgumentException, and a null source throws ArgumentNullException. A count of 0
            // still sends a message holding an empty array.
            object[] v = new object[a_element_count];
            global::System.Array.Copy(a_respwan_param, v, a_element_count);
            // The copy becomes the only element of args, so the receiver gets one nested array
            // rather than the flat argument list the typed overload builds.
            object[] args = new object[] {
                v
            };
            // The completion lambda discards the IAsyncResult and Exception, so this overload
            // gives its caller no way to observe the outcome of the send.
            Send(args, 285969420273548320UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
        }
        {
            // This block runs only after the first Send call has returned. If copying
            // a_killingobjectid throws, the respawn-parameter message has already gone to Send and
            // is not undone.
            object[] v = new object[a_element_count];
            global::System.Array.Copy(a_killingobjectid, v, a_element_count);
            object[] args = new object[] {
                v
            };
            Send(args, 285969420273548320UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
        }
    }

    /// <summary>
    /// Short overload: supplies a callback whose body only returns, then goes through the typed
    /// path so boxing and the message constant stay in one place.
    /// </summary>
    public void response_emotion(uint a_objectid, uint a_emotionid)
    {
        response_emotion(a_objectid, a_emotionid, (uint b_objectid, uint b_emotionid, global::System.IAsyncResult ar, global::System.Exception e) => { return;});
    }

    /// <summary>
    /// Both ids are uint and are boxed with BoxerTags.Box and the uint tag, object id first and
    /// emotion id second.
    /// </summary>
    public void response_emotion(uint a_objectid, uint a_emotionid, global::System.Action<uint, uint, global::System.IAsyncResult, global::System.Exception> f)
    {
        object[] args = new object[]
        {
            new global::System.Func<uint, object>(x => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, x)).Invoke(a_objectid),
            new global::System.Func<uint, object>(x => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, x)).Invoke(a_emotionid)
        };
        // Uses this message's own constant. The lambda hands a_objectid and a_emotionid back to f
        // together with the IAsyncResult and Exception it receives.
        Send(args, 797392169731319665UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { f(a_objectid, a_emotionid, a, e); });
    }

    /// <summary>
    /// Calls the two-argument response_emotion, which adds the no-op callback before sending.
    /// </summary>
    public void Sendresponse_emotion(uint a_objectid, uint a_emotionid)
    {
        response_emotion(a_objectid, a_emotionid);
    }

    /// <summary>
    /// Pass-through to the typed overload with the caller's callback.
    /// </summary>
    public void Sendresponse_emotion(uint a_objectid, uint a_emotionid, global::System.Action<uint, uint, global::System.IAsyncResult, global::System.Exception> f)
    {
        response_emotion(a_objectid, a_emotionid, f);
    }

    /// <summary>
    /// Two parameters give two separate Send calls. Each carries a copy of the first
    /// a_element_count elements of one array, object ids first.
    /// </summary>
    public void Sendresponse_emotion(object[] a_objectid, object[] a_emotionid, uint a_element_count)
    {
        {
            object[] v = new object[a_element_count];
            global::System.Array.Copy(a_objectid, v, a_element_count);
            object[] args = new object[] {
                v
            };
            // Outcome of this send is ignored, as in every object-array overload.
            Send(args, 797392169731319665UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
        }
        {
            object[] v = new object[a_element_count];
            // If a_emotionid holds fewer than a_element_count elements, Array.Copy throws after
            // the object-id message has already been sent.
            global::System.Array.Copy(a_emotionid, v, a_element_count);
            object[] args = new object[] {
                v
            };
            Send(args, 797392169731319665UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
        }
    }

    /// <summary>
    /// Short overload: forwards a_isactive with a callback that does nothing.
    /// </summary>
    public void update_surrender_button(uint a_isactive)
    {
        update_surrender_button(a_isactive, (uint b_isactive, global::System.IAsyncResult ar, global::System.Exception e) => { return; });
    }

    /// <summary>
    /// Single-value message. a_isactive is boxed as a uint, so any uint passes through unchanged;
    /// nothing here limits it to 0 or 1.
    /// </summary>
    public void update_surrender_button(uint a_isactive, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
    {
        object[] args = new object[]
        {
            new global::System.Func<uint, object>(x => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, x)).Invoke(a_isactive)
        };
        // Forwards a_isactive with the IAsyncResult and Exception to f. The constant is specific
        // to this message.
        Send(args, 809400160036961058UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { f(a_isactive, a, e); });
    }

    public void Sendupdate_surrender_button(uint a_isactive)
    {
        update_surrender_button(a_isactive);
    }

    /// <summary>
    /// Pass-through to the typed overload with the caller's callback.
    /// </summary>
    public void Sendupdate_surrender_button(uint a_isactive, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
    {
        update_surrender_button(a_isactive, f);
    }

    /// <summary>
    /// With one parameter no inner blocks are needed. Exactly one Send call goes out, carrying a
    /// copy of the first a_element_count elements of a_isactive.
    /// </summary>
    public void Sendupdate_surrender_button(object[] a_isactive, uint a_element_count)
    {
        object[] v = new object[a_element_count];
        // Throws before anything is sent if a_isactive is null or shorter than a_element_count.
        global::System.Array.Copy(a_isactive, v, a_element_count);
        object[] args = new object[] {
            v
        };
        Send(args, 809400160036961058UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
    }

    /// <summary>
    /// Short overload: forwards the new host id with a callback that does nothing.
    /// </summary>
    public void standbyroom_hostchange(uint a_newhostobjectid)
    {
        standbyroom_hostchange(a_newhostobjectid, (uint b_newhostobjectid, global::System.IAsyncResult ar, global::System.Exception e) => { return; });
    }

    /// <summary>
    /// Boxes the single uint id with the uint tag and sends it as a one-element args array.
    /// </summary>
    public void standbyroom_hostchange(uint a_newhostobjectid, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
    {
        object[] args = new object[]
        {
            new global::System.Func<uint, object>(x => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, x)).Invoke(a_newhostobjectid)
        };
        // f receives the caller's a_newhostobjectid, not the boxed copy.
        Send(args, 212077201245621770UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { f(a_newhostobjectid, a, e); });
    }

    public void Sendstandbyroom_hostchange(uint a_newhostobjectid)
    {
        standbyroom_hostchange(a_newhostobjectid);
    }

    public void Sendstandbyroom_hostchange(uint a_newhostobjectid, global::System.Action<uint, global::System.IAsyncResult, global::System.Exception> f)
    {
        standbyroom_hostchange(a_newhostobjectid, f);
    }

    /// <summary>
    /// One parameter gives one Send call holding a copy of the first a_element_count elements. A
    /// count of 0 still sends an empty array.
    /// </summary>
    public void Sendstandbyroom_hostchange(object[] a_newhostobjectid, uint a_element_count)
    {
        object[] v = new object[a_element_count];
        global::System.Array.Copy(a_newhostobjectid, v, a_element_count);
        object[] args = new object[] {
            v
        };
        Send(args, 212077201245621770UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
    }

    /// <summary>
    /// Short overload: supplies a five-value callback that only returns, and routes through the
    /// typed dead_npc.
    /// </summary>
    public void dead_npc(uint a_deadtype, uint a_playerobjectid, uint a_npcobjectid, global::Griffon.mission_protocol.private_drop_struct[] a_privatedrops, global::Griffon.mission_protocol.public_drop_struct[] a_publicdrops)
    {
        dead_npc(a_deadtype, a_playerobjectid, a_npcobjectid, a_privatedrops, a_publicdrops, (uint b_deadtype, uint b_playerobjectid, uint b_npcobjectid, global::Griffon.mission_protocol.private_drop_struct[] b_privatedrops, global::Griffon.mission_protocol.public_drop_struct[] b_publicdrops, global::System.IAsyncResult ar, global::System.Exception e) => { return; });
    }

    /// <summary>
    /// Typed overload with five values: three uint ids followed by two drop arrays, all placed in
    /// one args array in parameter order.
    /// </summary>
    public void dead_npc(uint a_deadtype, uint a_playerobjectid, uint a_npcobjectid, global::Griffon.mission_protocol.private_drop_struct[] a_privatedrops, global::Griffon.mission_protocol.public_drop_struct[] a_publicdrops, global::System.Action<uint, uint, uint, global::Griffon.mission_protocol.private_drop_struct[], global::Griffon.mission_protocol.public_drop_struct[], global::System.IAsyncResult, global::System.Exception> f)
    {
        // The uints use the plain uint boxer. For each drop array, BoxerTags.Extend receives a
        // per-element boxing lambda, and its Invoke method is wrapped in a Func that takes the
        // whole array and returns one object. The private drops are boxed before the public drops.
        object[] args = new object[]
        {
            new global::System.Func<uint, object>(x => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, x)).Invoke(a_deadtype),
            new global::System.Func<uint, object>(x => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, x)).Invoke(a_playerobjectid),
            new global::System.Func<uint, object>(x => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, x)).Invoke(a_npcobjectid),
            new global::System.Func<global::Griffon.mission_protocol.private_drop_struct[], object>(global::Griffon.Lorlavik.BoxerTags.Extend<global::Griffon.mission_protocol.private_drop_struct>(x => Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.private_drop_struct>.Tag.Box(x)).Invoke).Invoke(a_privatedrops),
            new global::System.Func<global::Griffon.mission_protocol.public_drop_struct[], object>(global::Griffon.Lorlavik.BoxerTags.Extend<global::Griffon.mission_protocol.public_drop_struct>(x => Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.public_drop_struct>.Tag.Box(x)).Invoke).Invoke(a_publicdrops)
        };
        // The lambda captures the drop arrays by reference. Any changes the caller makes to those
        // arrays after this call are visible to f when the lambda runs.
        Send(args, 530594377539320658UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { f(a_deadtype, a_playerobjectid, a_npcobjectid, a_privatedrops, a_publicdrops, a, e); });
    }

    /// <summary>
    /// Forwards the five values to a dead_npc overload without passing a callback of its own.
    /// </summary>
    public void Senddead_npc(uint a_deadtype, uint a_playerobjectid, uint a_npcobjectid, global::Griffon.mission_protocol.private_drop_struct[] a_privatedrops, global::Griffon.mission_protocol.public_drop_struct[] a_publicdrops)
    {
        dead_npc(a_deadtype, a_playerobjectid, a_npcobjectid, a_privatedrops, a_publicdrops);
    }

    /// <summary>
    /// Pass-through to the typed overload with the caller's callback.
    /// </summary>
    public void Senddead_npc(uint a_deadtype, uint a_playerobjectid, uint a_npcobjectid, global::Griffon.mission_protocol.private_drop_struct[] a_privatedrops, global::Griffon.mission_protocol.public_drop_struct[] a_publicdrops, global::System.Action<uint, uint, uint, global::Griffon.mission_protocol.private_drop_struct[], global::Griffon.mission_protocol.public_drop_struct[], global::System.IAsyncResult, global::System.Exception> f)
    {
        dead_npc(a_deadtype, a_playerobjectid, a_npcobjectid, a_privatedrops, a_publicdrops, f);
    }

    /// <summary>
    /// Five parameters produce five Send calls, all with the same constant. The order is dead type,
    /// player id, npc id, private drops, then public drops. The drop entries are copied as objects
    /// and do not pass through Extend.
    /// </summary>
    public void Senddead_npc(object[] a_deadtype, object[] a_playerobjectid, object[] a_npcobjectid, object[] a_privatedrops, object[] a_publicdrops, uint a_element_count)
    {
        {
            // The same a_element_count applies to all five arrays, so each must hold at least that
            // many elements. A short array throws partway through, after the earlier blocks have
            // already sent.
            object[] v = new object[a_element_count];
            global::System.Array.Copy(a_deadtype, v, a_element_count);
            object[] args = new object[] {
                v
            };
            Send(args, 530594377539320658UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
        }
        {
            object[] v = new object[a_element_count];
            global::System.Array.Copy(a_playerobjectid, v, a_element_count);
            object[] args = new object[] {
                v
            };
            Send(args, 530594377539320658UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
        }
        {
            object[] v = new object[a_element_count];
            global::System.Array.Copy(a_npcobjectid, v, a_element_count);
            object[] args = new object[] {
                v
            };
            Send(args, 530594377539320658UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
        }
        {
            // The private-drop entries are copied as plain objects, so any boxing the receiver
            // expects must already have been applied by the caller.
            object[] v = new object[a_element_count];
            global::System.Array.Copy(a_privatedrops, v, a_element_count);
            object[] args = new object[] {
                v
            };
            Send(args, 530594377539320658UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
        }
        {
            object[] v = new object[a_element_count];
            global::System.Array.Copy(a_publicdrops, v, a_element_count);
            object[] args = new object[] {
                v
            };
            Send(args, 530594377539320658UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
        }
    }

    /// <summary>
    /// Short overload: forwards the script name and the two ulong times with a callback that does
    /// nothing.
    /// </summary>
    public void event_start_notify(string a_eventtscriptname, ulong a_eventstarttime, ulong a_eventendtime)
    {
        event_start_notify(a_eventtscriptname, a_eventstarttime, a_eventendtime, (string b_eventtscriptname, ulong b_eventstarttime, ulong b_eventendtime, global::System.IAsyncResult ar, global::System.Exception e) => { return; });
    }

    /// <summary>
    /// Typed overload for one string and two ulong values.
    /// </summary>
    public void event_start_notify(string a_eventtscriptname, ulong a_eventstarttime, ulong a_eventendtime, global::System.Action<string, ulong, ulong, global::System.IAsyncResult, global::System.Exception> f)
    {
        // The string is boxed through BoxerTags.Box with the string tag. No null check happens
        // here, so a null name reaches the boxer as is. The two ulongs follow in start-then-end
        // order, and nothing here checks that end is at least start.
        object[] args = new object[]
        {
            new global::System.Func<string, object>(x => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<string>.Tag, x)).Invoke(a_eventtscriptname),
            new global::System.Func<ulong, object>(x => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<ulong>.Tag, x)).Invoke(a_eventstarttime),
            new global::System.Func<ulong, object>(x => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<ulong>.Tag, x)).Invoke(a_eventendtime)
        };
        // f gets back the same string reference and both time values along with the IAsyncResult
        // and Exception.
        Send(args, 637881860577924378UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { f(a_eventtscriptname, a_eventstarttime, a_eventendtime, a, e); });
    }

    public void Sendevent_start_notify(string a_eventtscriptname, ulong a_eventstarttime, ulong a_eventendtime)
    {
        event_start_notify(a_eventtscriptname, a_eventstarttime, a_eventendtime);
    }

    /// <summary>
    /// Pass-through to the typed overload with the caller's callback.
    /// </summary>
    public void Sendevent_start_notify(string a_eventtscriptname, ulong a_eventstarttime, ulong a_eventendtime, global::System.Action<string, ulong, ulong, global::System.IAsyncResult, global::System.Exception> f)
    {
        event_start_notify(a_eventtscriptname, a_eventstarttime, a_eventendtime, f);
    }

    /// <summary>
    /// Three Send calls, one each for the script names, start times and end times, all using the
    /// same constant.
    /// </summary>
    public void Sendevent_start_notify(object[] a_eventtscriptname, object[] a_eventstarttime, object[] a_eventendtime, uint a_element_count)
    {
        {
            object[] v = new object[a_element_count];
            global::System.Array.Copy(a_eventtscriptname, v, a_element_count);
            object[] args = new object[] {
                v
            };
            Send(args, 637881860577924378UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
        }
        {
            object[] v = new object[a_element_count];
            global::System.Array.Copy(a_eventstarttime, v, a_element_count);
            object[] args = new object[] {
                v
            };
            Send(args, 637881860577924378UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
        }
        {
            object[] v = new object[a_element_count];
            global::System.Array.Copy(a_eventendtime, v, a_element_count);
            object[] args = new object[] {
                v
            };
            // Last of the three sends. If any earlier copy threw, this one never runs.
            Send(args, 637881860577924378UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
        }
    }

    /// <summary>
    /// Short overload: supplies a seven-value callback that only returns, then routes through the
    /// typed pvp_standbyround_initialize.
    /// </summary>
    public void pvp_standbyround_initialize(uint a_grade, uint a_selfobjectid, global::Griffon.mission_protocol.teaminformation a_leftteam, global::Griffon.mission_protocol.roomslotdetail_struct[] a_leftteamslot, global::Griffon.mission_protocol.teaminformation a_rightteam, global::Griffon.mission_protocol.roomslotdetail_struct[] a_rightteamslot, global::Griffon.mission_protocol.playerinformation[] a_players)
    {
        pvp_standbyround_initialize(a_grade, a_selfobjectid, a_leftteam, a_leftteamslot, a_rightteam, a_rightteamslot, a_players, (uint b_grade, uint b_selfobjectid, global::Griffon.mission_protocol.teaminformation b_leftteam, global::Griffon.mission_protocol.roomslotdetail_struct[] b_leftteamslot, global::Griffon.mission_protocol.teaminformation b_rightteam, global::Griffon.mission_protocol.roomslotdetail_struct[] b_rightteamslot, global::Griffon.mission_protocol.playerinformation[] b_players, global::System.IAsyncResult ar, global::System.Exception e) => { return; });
    }

    /// <summary>
    /// Typed overload with seven values: grade, self id, the left team and its slots, the right
    /// team and its slots, then the player list.
    /// </summary>
    public void pvp_standbyround_initialize(uint a_grade, uint a_selfobjectid, global::Griffon.mission_protocol.teaminformation a_leftteam, global::Griffon.mission_protocol.roomslotdetail_struct[] a_leftteamslot, global::Griffon.mission_protocol.teaminformation a_rightteam, global::Griffon.mission_protocol.roomslotdetail_struct[] a_rightteamslot, global::Griffon.mission_protocol.playerinformation[] a_players, global::System.Action<uint, uint, global::Griffon.mission_protocol.teaminformation, global::Griffon.mission_protocol.roomslotdetail_struct[], global::Griffon.mission_protocol.teaminformation, global::Griffon.mission_protocol.roomslotdetail_struct[], global::Griffon.mission_protocol.playerinformation[], global::System.IAsyncResult, global::System.Exception> f)
    {
        // The uints use the uint boxer, the two teaminformation values use their tag's Box method,
        // and the three arrays go through BoxerTags.Extend with a per-element lambda. The left
        // side is always boxed before the right side because initializer elements evaluate in
        // order.
        object[] args = new object[]
        {
            new global::System.Func<uint, object>(x => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, x)).Invoke(a_grade),
            new global::System.Func<uint, object>(x => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, x)).Invoke(a_selfobjectid),
            new global::System.Func<global::Griffon.mission_protocol.teaminformation, object>(x => Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.teaminformation>.Tag.Box(x)).Invoke(a_leftteam),
            new global::System.Func<global::Griffon.mission_protocol.roomslotdetail_struct[], object>(global::Griffon.Lorlavik.BoxerTags.Extend<global::Griffon.mission_protocol.roomslotdetail_struct>(x => Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.roomslotdetail_struct>.Tag.Box(x)).Invoke).Invoke(a_leftteamslot),
            new global::System.Func<global::Griffon.mission_protocol.teaminformation, object>(x => Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.teaminformation>.Tag.Box(x)).Invoke(a_rightteam),
            new global::System.Func<global::Griffon.mission_protocol.roomslotdetail_struct[], object>(global::Griffon.Lorlavik.BoxerTags.Extend<global::Griffon.mission_protocol.roomslotdetail_struct>(x => Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.roomslotdetail_struct>.Tag.Box(x)).Invoke).Invoke(a_rightteamslot),
            new global::System.Func<global::Griffon.mission_protocol.playerinformation[], object>(global::Griffon.Lorlavik.BoxerTags.Extend<global::Griffon.mission_protocol.playerinformation>(x => Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.playerinformation>.Tag.Box(x)).Invoke).Invoke(a_players)
        };
        // All seven original values, including the three array references, are handed back to f
        // unchanged.
        Send(args, 101738431162971705UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { f(a_grade, a_selfobjectid, a_leftteam, a_leftteamslot, a_rightteam, a_rightteamslot, a_players, a, e); });
    }

    public void Sendpvp_standbyround_initialize(uint a_grade, uint a_selfobjectid, global::Griffon.mission_protocol.teaminformation a_leftteam, global::Griffon.mission_protocol.roomslotdetail_struct[] a_leftteamslot, global::Griffon.mission_protocol.teaminformation a_rightteam, global::Griffon.mission_protocol.roomslotdetail_struct[] a_rightteamslot, global::Griffon.mission_protocol.playerinformation[] a_players)
    {
        pvp_standbyround_initialize(a_grade, a_selfobjectid, a_leftteam, a_leftteamslot, a_rightteam, a_rightteamslot, a_players);
    }

    /// <summary>
    /// Pass-through to the typed overload with the caller's callback.
    /// </summary>
    public void Sendpvp_standbyround_initialize(uint a_grade, uint a_selfobjectid, global::Griffon.mission_protocol.teaminformation a_leftteam, global::Griffon.mission_protocol.roomslotdetail_struct[] a_leftteamslot, global::Griffon.mission_protocol.teaminformation a_rightteam, global::Griffon.mission_protocol.roomslotdetail_struct[] a_rightteamslot, global::Griffon.mission_protocol.playerinformation[] a_players, global::System.Action<uint, uint, global::Griffon.mission_protocol.teaminformation, global::Griffon.mission_protocol.roomslotdetail_struct[], global::Griffon.mission_protocol.teaminformation, global::Griffon.mission_protocol.roomslotdetail_struct[], global::Griffon.mission_protocol.playerinformation[], global::System.IAsyncResult, global::System.Exception> f)
    {
        pvp_standbyround_initialize(a_grade, a_selfobjectid, a_leftteam, a_leftteamslot, a_rightteam, a_rightteamslot, a_players, f);
    }

    /// <summary>
    /// Seven parameters give seven Send calls, in declaration order, all with the same constant.
    /// Each call carries a copy of the first a_element_count elements of one array.
    /// </summary>
    public void Sendpvp_standbyround_initialize(object[] a_grade, object[] a_selfobjectid, object[] a_leftteam, object[] a_leftteamslot, object[] a_rightteam, object[] a_rightteamslot, object[] a_players, uint a_element_count)
    {
        {
            object[] v = new object[a_element_count];
            global::System.Array.Copy(a_grade, v, a_element_count);
            object[] args = new object[] {
                v
            };
            Send(args, 101738431162971705UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
        }
        {
            object[] v = new object[a_element_count];
            global::System.Array.Copy(a_selfobjectid, v, a_element_count);
            object[] args = new object[] {
                v
            };
            Send(args, 101738431162971705UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
        }
        {
            object[] v = new object[a_element_count];
            global::System.Array.Copy(a_leftteam, v, a_element_count);
            object[] args = new object[] {
                v
            };
            Send(args, 101738431162971705UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
        }
        {
            object[] v = new object[a_element_count];
            global::System.Array.Copy(a_leftteamslot, v, a_element_count);
            object[] args = new object[] {
                v
            };
            Send(args, 101738431162971705UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
        }
        {
            object[] v = new object[a_element_count];
            global::System.Array.Copy(a_rightteam, v, a_element_count);
            object[] args = new object[] {
                v
            };
            Send(args, 101738431162971705UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
        }
        {
            object[] v = new object[a_element_count];
            global::System.Array.Copy(a_rightteamslot, v, a_element_count);
            object[] args = new object[] {
                v
            };
            Send(args, 101738431162971705UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
        }
        {
            // The player list is sent last, so it is only reached if all six earlier copies
            // succeeded.
            object[] v = new object[a_element_count];
            global::System.Array.Copy(a_players, v, a_element_count);
            object[] args = new object[] {
                v
            };
            Send(args, 101738431162971705UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
        }
    }

    /// <summary>
    /// Short overload: forwards the four values with a callback that does nothing.
    /// </summary>
    public void quest_result_success(uint a_resultrank, global::Griffon.mission_protocol.questresultbase_struct a_questresultdata, uint a_partyquest, global::Griffon.mission_protocol.inspiration_skill_struct a_inspiration)
    {
        quest_result_success(a_resultrank, a_questresultdata, a_partyquest, a_inspiration, (uint b_resultrank, global::Griffon.mission_protocol.questresultbase_struct b_questresultdata, uint b_partyquest, global::Griffon.mission_protocol.inspiration_skill_struct b_inspiration, global::System.IAsyncResult ar, global::System.Exception e) => { return; });
    }

    /// <summary>
    /// Typed overload for a uint rank, a quest-result struct, a uint party value and an inspiration
    /// struct.
    /// </summary>
    public void quest_result_success(uint a_resultrank, global::Griffon.mission_protocol.questresultbase_struct a_questresultdata, uint a_partyquest, global::Griffon.mission_protocol.inspiration_skill_struct a_inspiration, global::System.Action<uint, global::Griffon.mission_protocol.questresultbase_struct, uint, global::Griffon.mission_protocol.inspiration_skill_struct, global::System.IAsyncResult, global::System.Exception> f)
    {
        // The uints use BoxerTags.Box with the uint tag, while the two structs use their own tag's
        // Box method. Elements keep parameter order.
        object[] args = new object[]
        {
            new global::System.Func<uint, object>(x => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, x)).Invoke(a_resultrank),
            new global::System.Func<global::Griffon.mission_protocol.questresultbase_struct, object>(x => Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.questresultbase_struct>.Tag.Box(x)).Invoke(a_questresultdata),
            new global::System.Func<uint, object>(x => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, x)).Invoke(a_partyquest),
            new global::System.Func<global::Griffon.mission_protocol.inspiration_skill_struct, object>(x => Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.inspiration_skill_struct>.Tag.Box(x)).Invoke(a_inspiration)
        };
        // f receives the original four values, so the structs it sees are the caller's values
        // rather than the boxed objects.
        Send(args, 380529650158421534UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { f(a_resultrank, a_questresultdata, a_partyquest, a_inspiration, a, e); });
    }

    public void Sendquest_result_success(uint a_resultrank, global::Griffon.mission_protocol.questresultbase_struct a_questresultdata, uint a_partyquest, global::Griffon.mission_protocol.inspiration_skill_struct a_inspiration)
    {
        quest_result_success(a_resultrank, a_questresultdata, a_partyquest, a_inspiration);
    }

    /// <summary>
    /// Pass-through to the typed overload with the caller's callback.
    /// </summary>
    public void Sendquest_result_success(uint a_resultrank, global::Griffon.mission_protocol.questresultbase_struct a_questresultdata, uint a_partyquest, global::Griffon.mission_protocol.inspiration_skill_struct a_inspiration, global::System.Action<uint, global::Griffon.mission_protocol.questresultbase_struct, uint, global::Griffon.mission_protocol.inspiration_skill_struct, global::System.IAsyncResult, global::System.Exception> f)
    {
        quest_result_success(a_resultrank, a_questresultdata, a_partyquest, a_inspiration, f);
    }

    /// <summary>
    /// Four Send calls in parameter order. a_element_count bounds every copy, and a short array
    /// stops the sequence after the earlier sends have gone out.
    /// </summary>
    public void Sendquest_result_success(object[] a_resultrank, object[] a_questresultdata, object[] a_partyquest, object[] a_inspiration, uint a_element_count)
    {
        {
            object[] v = new object[a_element_count];
            global::System.Array.Copy(a_resultrank, v, a_element_count);
            object[] args = new object[] {
                v
            };
            Send(args, 380529650158421534UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
        }
        {
            object[] v = new object[a_element_count];
            global::System.Array.Copy(a_questresultdata, v, a_element_count);
            object[] args = new object[] {
                v
            };
            Send(args, 380529650158421534UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
        }
        {
            object[] v = new object[a_element_count];
            global::System.Array.Copy(a_partyquest, v, a_element_count);
            object[] args = new object[] {
                v
            };
            Send(args, 380529650158421534UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
        }
        {
            object[] v = new object[a_element_count];
            global::System.Array.Copy(a_inspiration, v, a_element_count);
            object[] args = new object[] {
                v
            };
            Send(args, 380529650158421534UL, 210UL, 1UL, (global::System.IAsyncResult a, global::System.Exception e) => { return; });
        }
    }

    /// <summary>
    /// Short overload: passes all eight values to the pvp_join_action_game_start overload that
    /// takes a callback. It supplies a nine-parameter lambda that ignores its arguments and only
    /// returns.
    /// </summary>
    public void pvp_join_action_game_start(ulong a_invitetime, ulong a_questend_time, uint a_targetstageid, global::Griffon.mission_protocol.playerinformation[] a_equivalence_stage_partymembers, global::Griffon.mission_protocol.npcinformation[] a_npcmember, global::Griffon.mission_protocol.objectinformation[] a_objects, global::Griffon.mission_protocol.eventlocation[] a_eventloc, global::Griffon.mission_protocol.respawn_param_struct a_respawanpram)
    {
        pvp_join_action_game_start(a_invitetime, a_questend_time, a_targetstageid, a_equivalence_stage_partymembers, a_npcmember, a_objects, a_eventloc, a_respawanpram, (ulong b_invitetime, ulong b_questend_time, uint b_targetstageid, global::Griffon.mission_protocol.playerinformation[] b_equivalence_stage_partymembers, global::Griffon.mission_protocol.npcinformation[] b_npcmember, global::Griffon.mission_protocol.objectinformation[] b_objects, global::Griffon.mission_protocol.eventlocation[] b_eventloc, global::Griffon.mission_protocol.respawn_param_struct b_respawanpram, global::System.IAsyncResult ar, global::System.Exception e) => { return; });
    }

}
}
