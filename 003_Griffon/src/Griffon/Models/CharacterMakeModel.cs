using System;
using GriffonData;
using Solleren.Griffon.Network;
using Solleren.IteratorTasks;

namespace Griffon.Models
{
	/// <summary>
	/// The character being made: its look, job, name and slot (MakingData), the job's default look
	/// and equipment from the master data, and the request that creates it and plays it.
	/// </summary>
	public class CharacterMakeModel
	{
		public PreviewModelData MakingData { get; private set; }

		public CharacterMakeModel()
		{
			ResetData();
		}

		public static CharacterMakeModel Myself
		{
			get { return Database.GetInstance().GetModel<CharacterMakeModel>("CharacterMakeModel"); }
		}

		/// <summary>Starts over with an empty character.</summary>
		public void ResetData()
		{
			MakingData = new PreviewModelData();
		}

		/// <summary>The look and equipment the job selection shows for this job.</summary>
		public CharacterMakeEquipmentData GetJobSelectViewData(JOB job)
		{
			return CharacterMakeEquipmentTableHelper.GetCharacterMakeEquipmentData(job);
		}

		/// <summary>
		/// Dresses MakingData in its job's starting equipment (as model ids); with reset_look its
		/// gender, face and hair go back to the job's defaults too.
		/// </summary>
		public void ResetEquipmentItem(bool reset_look)
		{
			CharacterMakeEquipmentData data = GetJobSelectViewData(MakingData.JobType());
			if (data == null)
			{
				return;
			}
			if (reset_look)
			{
				MakingData.gender = data.Gender;
				MakingData.face = data.Face;
				MakingData.hairstyle = data.Hairstyle;
				MakingData.haircolor = data.Haircolor;
			}
			MakingData.head = ModelId(data.Head);
			MakingData.body = ModelId(data.Body);
			MakingData.leg = ModelId(data.Leg);
			MakingData.accessory1 = 0;
			MakingData.accessory2 = 0;
			MakingData.weaponLeft = ModelId(data.WeaponLeft);
			MakingData.weaponRight = ModelId(data.WeaponRight);
		}

		static int ModelId(int item_id)
		{
			var equip = EquipmentItemTableHelper.GetEquipItem(item_id);
			return equip == null ? 0 : equip.model_id;
		}

		/// <summary>
		/// Creates the character on the server, selects it, fetches the user info and the new
		/// character, which then is the one played, and then its learnt skills.
		/// </summary>
		public void SendCreateCharacterAndLogin(Action OnComplete, Action OnError)
		{
			WebAPI web = NetworkManager.GetInstance().Web;
			int character_id = 0;
			Task task = web.Interface
				.CreateCharacterAsync(MakingData.name, (int)MakingData.JobType(), (int)MakingData.GenderType(), MakingData.slot, null)
				.OnComplete(t =>
				{
					if (t.IsCompleted)
					{
						character_id = t.Result.CharacterId;
					}
				})
				.ContinueWithTask(() => web.Interface.SelectCharacterAsync(character_id))
				.OnComplete(t =>
				{
					if (!t.IsCompleted)
					{
						return;
					}
					UserInfoModel user = UserInfoModel.Get();
					user.RequestUserInfo(character_id, model =>
					{
						user.SelectActiveCharacter(character_id);
						web.StartTask(UserInfoModel.GetSkillsInfoAsync(OnComplete));
					}, OnError);
				})
				.OnErrorAsOne(errors =>
				{
					if (OnError != null)
					{
						OnError();
					}
				});
			web.StartTask(task);
		}
	}
}
