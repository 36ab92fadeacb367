/*
 * Each public method here is a coroutine that sends one POST request. It fills a LitJson JsonData
 * with its arguments, runs PostTextFromWww against BaseUrl plus a fixed route, and passes up
 * whatever that inner sequence yields. The reply body and any error text come back through two
 * lambdas that write to locals. After the request part ends, a non-null error text goes to the
 * error delegate with RESTART and the coroutine stops; otherwise the text, a method name and a
 * lambda that builds the typed response go to ParseResponse. The caller must drive the returned
 * IEnumerator to its end, because the success and error delegates are never passed to
 * PostTextFromWww and are used only afterwards.
 */
namespace Solleren.Griffon.Network
{
   using LitJson;


   public partial class GWAPI : GWAPIInterface
   {
      
      /// <summary>
      /// キャラクター削除を中止する
      ///
      /// </summary>
      /// <param name="characterId">キャラクターID</param>
      /// <param name="success">成功時に呼ばれるデリゲート</param>
      /// <param name="error">エラー時に呼ばれるデリゲート</param>
      /// <param name="throwIfCancelRequested">処理を中止したいときに呼ばれる。中止依頼は例外を投げて途中中断する</param>
      /// <param name="reportProgress">途中経過が報告されたときに呼ばれる</param>
      public System.Collections.IEnumerator StopRemoveCharacter(int characterId, System.Action<StopRemoveCharacterResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
      {
         // None of this body runs when StopRemoveCharacter is called. As an iterator it starts on
         // the first MoveNext, so BaseUrl and ErrorHandler are read only at that point or later,
         // not at call time.
         string path = "/characters/stop";

         // The request body. Its keys become the posted JSON fields, and the same object is
         // printed in debug error messages below.
         var args = new JsonData();

         // The id is posted as given, with no range check, so zero or a negative value reaches the
         // server unchanged.
         args["character_id"] = characterId;

         // Both start null, so after the request the code can tell which callback fired. As
         // iterator locals they live in the iterator's state object, so the lambdas below write to
         // the very variables read after the loop.
         string text = null;
         string errorText = null;

         // The last two lambdas store the reply body into text and the error text into errorText.
         // The loop below drives the returned sequence.
         System.Collections.IEnumerable w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x);
         var i = w.GetEnumerator();
         // Manual enumeration with the same effect as foreach. Each value the inner sequence
         // yields is passed straight up, so whoever runs this coroutine waits on it.
         try
         {
            // If the inner MoveNext throws, for example when throwIfCancelRequested aborts, the
            // exception leaves this coroutine and nothing after the finally runs. Neither success
            // nor error is then called.
            while (i.MoveNext())
               yield return i.Current;
         }
         finally
         {
            // Runs on normal completion, when the inner MoveNext throws, and when the outer
            // enumerator is disposed while paused at the yield. In each of these cases the inner
            // enumerator is disposed too.
            var disposable = i as System.IDisposable;
            if (disposable != null) disposable.Dispose();
         }

         // The fallback is checked only after the request. A null error therefore takes whatever
         // ErrorHandler holds at that moment, while success gets no fallback at all.
         if (error == null) error = ErrorHandler;

         // A non-null errorText takes priority even if text was also set, and in that case the
         // reply is not parsed.
         if (errorText != null)
         {
            // In a release build the message is DefaultErrorMessage alone. A debug build appends a
            // newline, the full URL, the JSON body and errorText, for example DefaultErrorMessage
            // + "\n" + BaseUrl + "/characters/stop {\"character_id\":12}\n" + errorText.
            error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            
            // Ends the coroutine here, so success is never called after a transport error.
            yield break;
         }
         
         // The method name labels the call. The builder lambda, success and error are handed on,
         // so whether and how success fires is decided inside ParseResponse.
         ParseResponse("StopRemoveCharacter", text,
            jsonData => {
               // Builds the typed result from the parsed JSON. Only the characterInfo field is
               // read, through CharacterInfo.Create.
               return new StopRemoveCharacterResponse
               {
                  CharacterInfo = CharacterInfo.Create(jsonData.GetValueOrDefault("characterInfo")),
               };
            },
            success,
            error
         );
      }
      
      /// <summary>
      /// 職業変更
      ///
      /// </summary>
      /// <param name="jobCode">職業コード</param>
      /// <param name="success">成功時に呼ばれるデリゲート</param>
      /// <param name="error">エラー時に呼ばれるデリゲート</param>
      /// <param name="throwIfCancelRequested">処理を中止したいときに呼ばれる。中止依頼は例外を投げて途中中断する</param>
      /// <param name="reportProgress">途中経過が報告されたときに呼ばれる</param>
      public System.Collections.IEnumerator SwitchJob(int jobCode, System.Action<SwitchJobResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
      {
         // Follows the same flow as StopRemoveCharacter. Only the route, the single job_code field
         // and the response type differ.
         string path = "/characters/switch_job";

         var args = new JsonData();

         // The job code is forwarded unchecked. Any validation happens on the server side of this
         // route.
         args["job_code"] = jobCode;

         string text = null;
         string errorText = null;

         // Like every method here, it passes the caller's cancellation and progress delegates
         // through unchanged. Progress reporting therefore depends entirely on PostTextFromWww.
         System.Collections.IEnumerable w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x);
         var i = w.GetEnumerator();
         try
         {
            // A caller that stops advancing this coroutine leaves it paused here, and neither
            // callback runs until it is resumed.
            while (i.MoveNext())
               yield return i.Current;
         }
         finally
         {
            // Disposes the inner enumerator even when the caller abandons the outer one
            // mid-request and disposes it.
            var disposable = i as System.IDisposable;
            if (disposable != null) disposable.Dispose();
         }

         if (error == null) error = ErrorHandler;

         if (errorText != null)
         {
            // For this route the debug suffix shows a body such as {"job_code":3} after the URL.
            error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            
            yield break;
         }
         
         ParseResponse("SwitchJob", text,
            jsonData => {
               // Reads characterInfo into CharacterInfo, as the stop-removal, unequip and
               // skill-slot calls also do.
               return new SwitchJobResponse
               {
                  CharacterInfo = CharacterInfo.Create(jsonData.GetValueOrDefault("characterInfo")),
               };
            },
            success,
            error
         );
      }
      
      /// <summary>
      /// 装備表示切替
      ///
      /// </summary>
      /// <param name="showToggleableEquipment">表示フラグ</param>
      /// <param name="success">成功時に呼ばれるデリゲート</param>
      /// <param name="error">エラー時に呼ばれるデリゲート</param>
      /// <param name="throwIfCancelRequested">処理を中止したいときに呼ばれる。中止依頼は例外を投げて途中中断する</param>
      /// <param name="reportProgress">途中経過が報告されたときに呼ばれる</param>
      public System.Collections.IEnumerator ToggleEquipment(int showToggleableEquipment, System.Action<ToggleEquipmentResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
      {
         // The route sits under /inventory, while the neighbouring job and state calls use
         // /characters.
         string path = "/inventory/toggle_equipment";

         var args = new JsonData();

         // The flag travels as an int, not a bool, and is not mapped to 0 or 1 first. A value of 2
         // would be posted as 2.
         args["show_toggleable_equipment"] = showToggleableEquipment;

         string text = null;
         string errorText = null;

         // The same BaseUrl + path string is built again in the error message below, so both show
         // the identical URL.
         System.Collections.IEnumerable w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x);
         var i = w.GetEnumerator();
         try
         {
            // Each yielded value reaches the runner of this coroutine unchanged.
            while (i.MoveNext())
               yield return i.Current;
         }
         finally
         {
            var disposable = i as System.IDisposable;
            if (disposable != null) disposable.Dispose();
         }

         if (error == null) error = ErrorHandler;

         if (errorText != null)
         {
            // An error here still reports RESTART, the same code every method in this file uses
            // for a failed request.
            error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            
            yield break;
         }
         
         ParseResponse("ToggleEquipment", text,
            jsonData => {
               // The initializer is empty, so nothing from jsonData is read and a successful reply
               // produces a response carrying no data.
               return new ToggleEquipmentResponse
               {
                  
               };
            },
            success,
            error
         );
      }
      
      /// <summary>
      /// ギルド加入申請者を移行する
      ///
      /// </summary>
      /// <param name="success">成功時に呼ばれるデリゲート</param>
      /// <param name="error">エラー時に呼ばれるデリゲート</param>
      /// <param name="throwIfCancelRequested">処理を中止したいときに呼ばれる。中止依頼は例外を投げて途中中断する</param>
      /// <param name="reportProgress">途中経過が報告されたときに呼ばれる</param>
      public System.Collections.IEnumerator TransferApplicants(System.Action<TransferApplicantsResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
      {
         // This call takes no request arguments of its own, only the four delegates.
         string path = "/guilds/transfer_applicants";

         // No key is ever added, so the posted body and the debug error text carry an argument
         // object with no fields.
         var args = new JsonData();

         string text = null;
         string errorText = null;

         // The request still goes out even with an empty argument object.
         System.Collections.IEnumerable w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x);
         var i = w.GetEnumerator();
         try
         {
            while (i.MoveNext())
               yield return i.Current;
         }
         finally
         {
            var disposable = i as System.IDisposable;
            if (disposable != null) disposable.Dispose();
         }

         // The fallback handler is looked up here, after the request, as in every other method.
         if (error == null) error = ErrorHandler;

         if (errorText != null)
         {
            error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            
            yield break;
         }
         
         // The response builder below is passed along unevaluated, together with success and
         // error.
         ParseResponse("TransferApplicants", text,
            jsonData => {
               // MemberInfo.CreateList turns the memberInfos field into the MemberInfos list.
               // UpdateScreenShot reads a single MemberInfo instead.
               return new TransferApplicantsResponse
               {
                  MemberInfos = MemberInfo.CreateList(jsonData.GetValueOrDefault("memberInfos")),
               };
            },
            success,
            error
         );
      }
      
      /// <summary>
      /// コスチュームを取り外す
      ///
      /// </summary>
      /// <param name="equipSlot">装備スロット</param>
      /// <param name="success">成功時に呼ばれるデリゲート</param>
      /// <param name="error">エラー時に呼ばれるデリゲート</param>
      /// <param name="throwIfCancelRequested">処理を中止したいときに呼ばれる。中止依頼は例外を投げて途中中断する</param>
      /// <param name="reportProgress">途中経過が報告されたときに呼ばれる</param>
      public System.Collections.IEnumerator UnequipCostumeItem(int equipSlot, System.Action<UnequipCostumeItemResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
      {
         // This route differs from UnequipItem's, but both send the same equip_slot field and read
         // the same characterInfo field. Only the route and the response type tell the two apart.
         string path = "/inventory/unequip_costume";

         var args = new JsonData();

         // The slot number is posted as given, with no check against the number of slots.
         args["equip_slot"] = equipSlot;

         string text = null;
         string errorText = null;

         System.Collections.IEnumerable w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x);
         var i = w.GetEnumerator();
         try
         {
            while (i.MoveNext())
               yield return i.Current;
         }
         finally
         {
            var disposable = i as System.IDisposable;
            if (disposable != null) disposable.Dispose();
         }

         if (error == null) error = ErrorHandler;

         if (errorText != null)
         {
            // The debug dump shows the slot, for example {"equip_slot":2}, which is the only way
            // to tell this failure from UnequipItem's besides the URL.
            error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            
            yield break;
         }
         
         ParseResponse("UnequipCostumeItem", text,
            jsonData => {
               // The updated character comes back as characterInfo.
               return new UnequipCostumeItemResponse
               {
                  CharacterInfo = CharacterInfo.Create(jsonData.GetValueOrDefault("characterInfo")),
               };
            },
            success,
            error
         );
      }
      
      /// <summary>
      /// アイテムを取り外す
      ///
      /// </summary>
      /// <param name="equipSlot">装備スロット</param>
      /// <param name="success">成功時に呼ばれるデリゲート</param>
      /// <param name="error">エラー時に呼ばれるデリゲート</param>
      /// <param name="throwIfCancelRequested">処理を中止したいときに呼ばれる。中止依頼は例外を投げて途中中断する</param>
      /// <param name="reportProgress">途中経過が報告されたときに呼ばれる</param>
      public System.Collections.IEnumerator UnequipItem(int equipSlot, System.Action<UnequipItemResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
      {
         // This is the plain-item counterpart of UnequipCostumeItem, under the same /inventory
         // prefix.
         string path = "/inventory/unequip";

         var args = new JsonData();

         // The field name matches UnequipCostumeItem, so a server change to equip_slot affects
         // both calls.
         args["equip_slot"] = equipSlot;

         string text = null;
         string errorText = null;

         System.Collections.IEnumerable w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x);
         var i = w.GetEnumerator();
         try
         {
            // The inner sequence is consumed completely before any callback can run.
            while (i.MoveNext())
               yield return i.Current;
         }
         finally
         {
            var disposable = i as System.IDisposable;
            if (disposable != null) disposable.Dispose();
         }

         if (error == null) error = ErrorHandler;

         if (errorText != null)
         {
            error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            
            yield break;
         }
         
         ParseResponse("UnequipItem", text,
            jsonData => {
               // Returns the changed character through CharacterInfo.Create.
               return new UnequipItemResponse
               {
                  CharacterInfo = CharacterInfo.Create(jsonData.GetValueOrDefault("characterInfo")),
               };
            },
            success,
            error
         );
      }
      
      /// <summary>
      /// フレンド解除
      ///
      /// </summary>
      /// <param name="friendId">フレンドID</param>
      /// <param name="success">成功時に呼ばれるデリゲート</param>
      /// <param name="error">エラー時に呼ばれるデリゲート</param>
      /// <param name="throwIfCancelRequested">処理を中止したいときに呼ばれる。中止依頼は例外を投げて途中中断する</param>
      /// <param name="reportProgress">途中経過が報告されたときに呼ばれる</param>
      public System.Collections.IEnumerator Unfriend(int friendId, System.Action<UnfriendResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
      {
         // The route is under /friends and is the only friend call in this file.
         string path = "/friends/unfriend";

         var args = new JsonData();

         // The id is posted under friend_id as an int, without validation.
         args["friend_id"] = friendId;

         string text = null;
         string errorText = null;

         // The reply text is captured but then used only by ParseResponse. The response built
         // below reads none of it.
         System.Collections.IEnumerable w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x);
         var i = w.GetEnumerator();
         try
         {
            while (i.MoveNext())
               yield return i.Current;
         }
         finally
         {
            var disposable = i as System.IDisposable;
            if (disposable != null) disposable.Dispose();
         }

         if (error == null) error = ErrorHandler;

         if (errorText != null)
         {
            error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            
            yield break;
         }
         
         ParseResponse("Unfriend", text,
            jsonData => {
               // The empty initializer means success, if invoked, receives a response with no
               // fields set from the reply.
               return new UnfriendResponse
               {
                  
               };
            },
            success,
            error
         );
      }
      
      /// <summary>
      /// 受信済みメールのロック解除
      ///
      /// </summary>
      /// <param name="receivedMailIds">受信済みメールIDリスト</param>
      /// <param name="success">成功時に呼ばれるデリゲート</param>
      /// <param name="error">エラー時に呼ばれるデリゲート</param>
      /// <param name="throwIfCancelRequested">処理を中止したいときに呼ばれる。中止依頼は例外を投げて途中中断する</param>
      /// <param name="reportProgress">途中経過が報告されたときに呼ばれる</param>
      public System.Collections.IEnumerator UnlockReceivedMails(System.Collections.Generic.List<int> receivedMailIds, System.Action<UnlockReceivedMailsResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
      {
         // This is one of two mail calls. Both send a list of ids instead of a single value.
         string path = "/mails/unlock_received_mails";

         var args = new JsonData();

         // LitJson's JsonData has no implicit conversion from List<int>, so the list goes through
         // ToJson<int> before it is stored under received_mail_ids.
         args["received_mail_ids"] = ToJson<int>(receivedMailIds);

         string text = null;
         string errorText = null;

         // The converted list is posted as part of the same body object.
         System.Collections.IEnumerable w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x);
         var i = w.GetEnumerator();
         try
         {
            while (i.MoveNext())
               yield return i.Current;
         }
         finally
         {
            var disposable = i as System.IDisposable;
            if (disposable != null) disposable.Dispose();
         }

         if (error == null) error = ErrorHandler;

         if (errorText != null)
         {
            // In debug builds the whole id list appears in the message, so a long list makes a
            // long message.
            error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            
            yield break;
         }
         
         ParseResponse("UnlockReceivedMails", text,
            jsonData => {
               // ReceivedMailInfo.CreateList builds the list from receivedMailInfos.
               return new UnlockReceivedMailsResponse
               {
                  ReceivedMailInfos = ReceivedMailInfo.CreateList(jsonData.GetValueOrDefault("receivedMailInfos")),
               };
            },
            success,
            error
         );
      }
      
      /// <summary>
      /// 送信済みメールのロック解除
      ///
      /// </summary>
      /// <param name="sentMailIds">送信済みメールIDリスト</param>
      /// <param name="success">成功時に呼ばれるデリゲート</param>
      /// <param name="error">エラー時に呼ばれるデリゲート</param>
      /// <param name="throwIfCancelRequested">処理を中止したいときに呼ばれる。中止依頼は例外を投げて途中中断する</param>
      /// <param name="reportProgress">途中経過が報告されたときに呼ばれる</param>
      public System.Collections.IEnumerator UnlockSentMails(System.Collections.Generic.List<int> sentMailIds, System.Action<UnlockSentMailsResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
      {
         // Mirrors UnlockReceivedMails. Only the route, the field name and the response type
         // differ.
         string path = "/mails/unlock_sent_mails";

         var args = new JsonData();

         // Uses the same ToJson<int> conversion as the received-mail call, under sent_mail_ids.
         args["sent_mail_ids"] = ToJson<int>(sentMailIds);

         string text = null;
         string errorText = null;

         System.Collections.IEnumerable w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x);
         var i = w.GetEnumerator();
         try
         {
            // Each value the inner sequence yields is handed up unchanged.
            while (i.MoveNext())
               yield return i.Current;
         }
         finally
         {
            var disposable = i as System.IDisposable;
            if (disposable != null) disposable.Dispose();
         }

         if (error == null) error = ErrorHandler;

         if (errorText != null)
         {
            error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            
            yield break;
         }
         
         ParseResponse("UnlockSentMails", text,
            jsonData => {
               // SentMailInfo.CreateList builds the list from sentMailInfos.
               return new UnlockSentMailsResponse
               {
                  SentMailInfos = SentMailInfo.CreateList(jsonData.GetValueOrDefault("sentMailInfos")),
               };
            },
            success,
            error
         );
      }
      
      /// <summary>
      /// キャラクター状態変更
      ///
      /// </summary>
      /// <param name="stateId">状態ID</param>
      /// <param name="success">成功時に呼ばれるデリゲート</param>
      /// <param name="error">エラー時に呼ばれるデリゲート</param>
      /// <param name="throwIfCancelRequested">処理を中止したいときに呼ばれる。中止依頼は例外を投げて途中中断する</param>
      /// <param name="reportProgress">途中経過が報告されたときに呼ばれる</param>
      public System.Collections.IEnumerator UpdateCharacterState(int stateId, System.Action<UpdateCharacterStateResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
      {
         // The route is under /characters, like the job, leader, skill-slot and tutorial calls.
         string path = "/characters/update_state";

         var args = new JsonData();

         // The state id is sent as an int with no range check.
         args["state_id"] = stateId;

         string text = null;
         string errorText = null;

         System.Collections.IEnumerable w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x);
         var i = w.GetEnumerator();
         try
         {
            while (i.MoveNext())
               yield return i.Current;
         }
         finally
         {
            var disposable = i as System.IDisposable;
            if (disposable != null) disposable.Dispose();
         }

         if (error == null) error = ErrorHandler;

         if (errorText != null)
         {
            // Debug builds append the route and a body such as {"state_id":1}.
            error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            
            yield break;
         }
         
         ParseResponse("UpdateCharacterState", text,
            jsonData => {
               // The reply contents are not read, so the response object is empty.
               return new UpdateCharacterStateResponse
               {
                  
               };
            },
            success,
            error
         );
      }
      
      /// <summary>
      /// ギルド情報更新
      ///
      /// </summary>
      /// <param name="name">ギルド名 (省略時ギルド名を変更しない)</param>
      /// <param name="description">アピール文 (省略時アピール文を変更しない)</param>
      /// <param name="enqueteAge">募集条件の年齢 (省略時募集条件の年齢を変更しない)</param>
      /// <param name="enqueteStyle">募集スタイル (省略時募集スタイルを変更しない)</param>
      /// <param name="enqueteTime">プレイ時間 (省略時プレイ時間を変更しない)</param>
      /// <param name="canAutoJoin">自動加入 (省略時加入設定を変更しない)</param>
      /// <param name="success">成功時に呼ばれるデリゲート</param>
      /// <param name="error">エラー時に呼ばれるデリゲート</param>
      /// <param name="throwIfCancelRequested">処理を中止したいときに呼ばれる。中止依頼は例外を投げて途中中断する</param>
      /// <param name="reportProgress">途中経過が報告されたときに呼ばれる</param>
      public System.Collections.IEnumerator UpdateGuildInfo(string name, string description, int? enqueteAge, int? enqueteStyle, int? enqueteTime, bool? canAutoJoin, System.Action<UpdateGuildInfoResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
      {
         // This is the only guild update in this file, and every one of its fields is optional.
         string path = "/guilds/update";

         var args = new JsonData();

         // Each field is added only when its argument is non-null, so the body holds exactly the
         // fields the caller supplied. For example, name "X" and canAutoJoin false with the rest
         // null posts {"name":"X","can_auto_join":false}.
         if (name != null)
         args["name"] = name;
         if (description != null)
         args["description"] = description;
         // .Value unwraps the nullable so JsonData receives a plain int. The null test just above
         // guarantees that Value does not throw.
         if (enqueteAge != null)
         args["enquete_age"] = enqueteAge.Value;
         if (enqueteStyle != null)
         args["enquete_style"] = enqueteStyle.Value;
         if (enqueteTime != null)
         args["enquete_time"] = enqueteTime.Value;
         // False counts as supplied and is sent; only null omits the key.
         if (canAutoJoin != null)
         args["can_auto_join"] = canAutoJoin.Value;

         string text = null;
         string errorText = null;

         // With every argument null, the body posted has no fields.
         System.Collections.IEnumerable w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x);
         var i = w.GetEnumerator();
         try
         {
            while (i.MoveNext())
               yield return i.Current;
         }
         finally
         {
            var disposable = i as System.IDisposable;
            if (disposable != null) disposable.Dispose();
         }

         if (error == null) error = ErrorHandler;

         if (errorText != null)
         {
            // The debug dump lists only the fields that were supplied, which shows exactly what
            // the server received.
            error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            
            yield break;
         }
         
         ParseResponse("UpdateGuildInfo", text,
            jsonData => {
               // GuildInfo.Create builds the updated guild from the guildInfo field.
               return new UpdateGuildInfoResponse
               {
                  GuildInfo = GuildInfo.Create(jsonData.GetValueOrDefault("guildInfo")),
               };
            },
            success,
            error
         );
      }
      
      /// <summary>
      /// 招待コードのアップデート
      ///
      /// </summary>
      /// <param name="invitationCode">招待コード</param>
      /// <param name="success">成功時に呼ばれるデリゲート</param>
      /// <param name="error">エラー時に呼ばれるデリゲート</param>
      /// <param name="throwIfCancelRequested">処理を中止したいときに呼ばれる。中止依頼は例外を投げて途中中断する</param>
      /// <param name="reportProgress">途中経過が報告されたときに呼ばれる</param>
      public System.Collections.IEnumerator UpdateInvitationCode(string invitationCode, System.Action<UpdateInvitationCodeResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
      {
         // The route is under /users, shared only with UpdateScreenShot in this file.
         string path = "/users/update_invitation_code";

         var args = new JsonData();

         // Unlike the strings in UpdateGuildInfo, this one is stored without a null check.
         args["invitation_code"] = invitationCode;

         string text = null;
         string errorText = null;

         System.Collections.IEnumerable w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x);
         var i = w.GetEnumerator();
         try
         {
            while (i.MoveNext())
               yield return i.Current;
         }
         finally
         {
            var disposable = i as System.IDisposable;
            if (disposable != null) disposable.Dispose();
         }

         if (error == null) error = ErrorHandler;

         if (errorText != null)
         {
            // The debug text includes the invitation code as it was sent.
            error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            
            yield break;
         }
         
         ParseResponse("UpdateInvitationCode", text,
            jsonData => {
               // InviteItem.Create reads the inviteItem field of the reply.
               return new UpdateInvitationCodeResponse
               {
                  InviteItem = InviteItem.Create(jsonData.GetValueOrDefault("inviteItem")),
               };
            },
            success,
            error
         );
      }
      
      /// <summary>
      /// リーダーキャラクター変更
      ///
      /// </summary>
      /// <param name="characterId">キャラクターID</param>
      /// <param name="success">成功時に呼ばれるデリゲート</param>
      /// <param name="error">エラー時に呼ばれるデリゲート</param>
      /// <param name="throwIfCancelRequested">処理を中止したいときに呼ばれる。中止依頼は例外を投げて途中中断する</param>
      /// <param name="reportProgress">途中経過が報告されたときに呼ばれる</param>
      public System.Collections.IEnumerator UpdateLeaderCharacter(int characterId, System.Action<UpdateLeaderCharacterResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
      {
         // It uses the same character_id field as StopRemoveCharacter but a different route.
         string path = "/characters/update_leader";

         var args = new JsonData();

         // The id is posted unchanged, with no check against the caller's characters on this side.
         args["character_id"] = characterId;

         string text = null;
         string errorText = null;

         System.Collections.IEnumerable w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x);
         var i = w.GetEnumerator();
         try
         {
            // The coroutine stays paused here until the inner request sequence finishes or throws.
            while (i.MoveNext())
               yield return i.Current;
         }
         finally
         {
            var disposable = i as System.IDisposable;
            if (disposable != null) disposable.Dispose();
         }

         if (error == null) error = ErrorHandler;

         if (errorText != null)
         {
            error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            
            yield break;
         }
         
         ParseResponse("UpdateLeaderCharacter", text,
            jsonData => {
               // The reply is read as userInfo, not characterInfo, so the result is a UserInfo.
               return new UpdateLeaderCharacterResponse
               {
                  UserInfo = UserInfo.Create(jsonData.GetValueOrDefault("userInfo")),
               };
            },
            success,
            error
         );
      }
      
      /// <summary>
      /// スクリーンショット更新
      ///
      /// </summary>
      /// <param name="angle">角度</param>
      /// <param name="equipHead">装備（頭）</param>
      /// <param name="equipBody">装備（体）</param>
      /// <param name="equipAccessory1">装備（アクセサリ1）</param>
      /// <param name="equipAccessory2">装備（アクセサリ2）</param>
      /// <param name="success">成功時に呼ばれるデリゲート</param>
      /// <param name="error">エラー時に呼ばれるデリゲート</param>
      /// <param name="throwIfCancelRequested">処理を中止したいときに呼ばれる。中止依頼は例外を投げて途中中断する</param>
      /// <param name="reportProgress">途中経過が報告されたときに呼ばれる</param>
      public System.Collections.IEnumerator UpdateScreenShot(int angle, int equipHead, int equipBody, int equipAccessory1, int equipAccessory2, System.Action<UpdateScreenShotResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
      {
         // Every one of the five values below is required, unlike the optional slots in
         // UpdateSkillSlot.
         string path = "/users/screenshot";

         var args = new JsonData();

         // All five fields are always present in the body, even when a value is zero.
         args["angle"] = angle;
         args["equip_head"] = equipHead;
         args["equip_body"] = equipBody;
         // The key names put an underscore before the digit, so equipAccessory1 becomes
         // equip_accessory_1.
         args["equip_accessory_1"] = equipAccessory1;
         args["equip_accessory_2"] = equipAccessory2;

         string text = null;
         string errorText = null;

         System.Collections.IEnumerable w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x);
         var i = w.GetEnumerator();
         try
         {
            while (i.MoveNext())
               yield return i.Current;
         }
         finally
         {
            var disposable = i as System.IDisposable;
            if (disposable != null) disposable.Dispose();
         }

         if (error == null) error = ErrorHandler;

         if (errorText != null)
         {
            // The debug message shows all five fields, which helps trace which value was rejected.
            error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            
            yield break;
         }
         
         ParseResponse("UpdateScreenShot", text,
            jsonData => {
               // A single MemberInfo is read from memberInfo, unlike the list returned by
               // TransferApplicants.
               return new UpdateScreenShotResponse
               {
                  MemberInfo = MemberInfo.Create(jsonData.GetValueOrDefault("memberInfo")),
               };
            },
            success,
            error
         );
      }
      
      /// <summary>
      /// スキルスロット更新
      ///
      /// </summary>
      /// <param name="skillSlot1">スキルスロット1</param>
      /// <param name="skillSlot2">スキルスロット2</param>
      /// <param name="skillSlot3">スキルスロット3</param>
      /// <param name="skillSlot4">スキルスロット4</param>
      /// <param name="success">成功時に呼ばれるデリゲート</param>
      /// <param name="error">エラー時に呼ばれるデリゲート</param>
      /// <param name="throwIfCancelRequested">処理を中止したいときに呼ばれる。中止依頼は例外を投げて途中中断する</param>
      /// <param name="reportProgress">途中経過が報告されたときに呼ばれる</param>
      public System.Collections.IEnumerator UpdateSkillSlot(int? skillSlot1, int? skillSlot2, int? skillSlot3, int? skillSlot4, System.Action<UpdateSkillSlotResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
      {
         // The slot arguments are nullable, so a caller can change some slots and leave others
         // out.
         string path = "/characters/update_skill_slot";

         var args = new JsonData();

         // Each slot is posted only when non-null. For example, (5, null, null, 7) sends
         // skill_slot_1 = 5 and skill_slot_4 = 7 and omits slots 2 and 3.
         if (skillSlot1 != null)
         args["skill_slot_1"] = skillSlot1.Value;
         if (skillSlot2 != null)
         args["skill_slot_2"] = skillSlot2.Value;
         if (skillSlot3 != null)
         args["skill_slot_3"] = skillSlot3.Value;
         // As with the first three slots, 0 is a supplied value and is sent; only null omits the
         // key.
         if (skillSlot4 != null)
         args["skill_slot_4"] = skillSlot4.Value;

         string text = null;
         string errorText = null;

         System.Collections.IEnumerable w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x);
         var i = w.GetEnumerator();
         try
         {
            while (i.MoveNext())
               yield return i.Current;
         }
         finally
         {
            var disposable = i as System.IDisposable;
            if (disposable != null) disposable.Dispose();
         }

         if (error == null) error = ErrorHandler;

         if (errorText != null)
         {
            // The debug body lists only the slots that were sent.
            error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            
            yield break;
         }
         
         ParseResponse("UpdateSkillSlot", text,
            jsonData => {
               // The updated character is read from characterInfo.
               return new UpdateSkillSlotResponse
               {
                  CharacterInfo = CharacterInfo.Create(jsonData.GetValueOrDefault("characterInfo")),
               };
            },
            success,
            error
         );
      }
      
      /// <summary>
      /// チュートリアル状態変更
      ///
      /// </summary>
      /// <param name="onceId">チュートリアルOnceID</param>
      /// <param name="success">成功時に呼ばれるデリゲート</param>
      /// <param name="error">エラー時に呼ばれるデリゲート</param>
      /// <param name="throwIfCancelRequested">処理を中止したいときに呼ばれる。中止依頼は例外を投げて途中中断する</param>
      /// <param name="reportProgress">途中経過が報告されたときに呼ばれる</param>
      public System.Collections.IEnumerator UpdateTutorialState(int onceId, System.Action<UpdateTutorialStateResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
      {
         // The route name differs from the method name, and the field sent is once_id.
         string path = "/characters/update_only_once_tutorial";

         var args = new JsonData();

         // The id is posted as given. This class keeps no local record of which ids were already
         // sent.
         args["once_id"] = onceId;

         string text = null;
         string errorText = null;

         System.Collections.IEnumerable w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x);
         var i = w.GetEnumerator();
         try
         {
            while (i.MoveNext())
               yield return i.Current;
         }
         finally
         {
            var disposable = i as System.IDisposable;
            if (disposable != null) disposable.Dispose();
         }

         if (error == null) error = ErrorHandler;

         if (errorText != null)
         {
            // A failed request reports RESTART, and the tutorial state is not marked as changed on
            // this side.
            error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            
            yield break;
         }
         
         ParseResponse("UpdateTutorialState", text,
            jsonData => {
               // Nothing is read from the reply, so success, if called, gets an empty response.
               return new UpdateTutorialStateResponse
               {
                  
               };
            },
            success,
            error
         );
      }
   }
}
