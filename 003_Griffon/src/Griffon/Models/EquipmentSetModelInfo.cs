/*
 * Stores one saved equipment set: a job, an index, a display name and 34 equipment slot values.
 * Register fills a set from a character by copying its job and every slot, and the static
 * OverwriteToCharacterInfo copies the slots back onto a character. Add fills only the index and
 * name. Sets made through Add keep all slots at 0 and Job at null. The default name is a
 * string-table format with the set index substituted, and SetName falls back to it on empty input.
 */
using System;
using Game;
using Game.Manager;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
    /// <summary>
    /// Every property has a private setter, so the only ways to fill an instance are Add, Register
    /// and SetName.
    /// </summary>
    public class EquipmentSetModelInfo
    {
        /// <summary>
        /// Stays null until Register runs; Add never sets it, and OverwriteToCharacterInfo never
        /// copies it back.
        /// </summary>
        public JOB? Job { get; private set; }

        public int Index { get; private set; }

        public String Name { get; private set; }

        /// <summary>
        /// The right and left weapons, head, body and leg each have a base value plus three
        /// numbered values, and each one maps one to one onto the CharacterInfo member of the same
        /// name in both copy methods.
        /// </summary>
        public int EquipWeaponRight { get; private set; }
        public int EquipWeaponRight1 { get; private set; }
        public int EquipWeaponRight2 { get; private set; }
        public int EquipWeaponRight3 { get; private set; }

        public int EquipWeaponLeft { get; private set; }
        public int EquipWeaponLeft1 { get; private set; }
        public int EquipWeaponLeft2 { get; private set; }
        public int EquipWeaponLeft3 { get; private set; }

        public int EquipHead { get; private set; }
        public int EquipHead1 { get; private set; }
        public int EquipHead2 { get; private set; }
        public int EquipHead3 { get; private set; }

        public int EquipBody { get; private set; }
        public int EquipBody1 { get; private set; }
        public int EquipBody2 { get; private set; }
        public int EquipBody3 { get; private set; }

        public int EquipLeg { get; private set; }
        public int EquipLeg1 { get; private set; }
        public int EquipLeg2 { get; private set; }
        public int EquipLeg3 { get; private set; }

        /// <summary>
        /// Two accessory and twelve support values complete the 34 slots; adding a slot means
        /// updating both copy methods.
        /// </summary>
        public int EquipAccessory1 { get; private set; }
        public int EquipAccessory2 { get; private set; }
        public int EquipSupport1 { get; private set; }
        public int EquipSupport2 { get; private set; }
        public int EquipSupport3 { get; private set; }
        public int EquipSupport4 { get; private set; }
        public int EquipSupport5 { get; private set; }
        public int EquipSupport6 { get; private set; }
        public int EquipSupport7 { get; private set; }
        public int EquipSupport8 { get; private set; }
        public int EquipSupport9 { get; private set; }
        public int EquipSupport10 { get; private set; }
        public int EquipSupport11 { get; private set; }
        public int EquipSupport12 { get; private set; }

        public void Update()
        {
        }

        /// セットの追加(新規)
        public void Add(int index)
        {
            // Index must be assigned before the name, because the default name is formatted from
            // Index.
            Index = index;
            Name = GetDefaultSetName();
        }

        /// <summary>
        /// セットの登録(上書き)
        /// </summary>
        public void Register(CharacterInfo chara, int index)
        {
            // JobType() is cast to a nullable, so after Register the Job is always non-null.
            Job = (JOB?)chara.JobType();

            Index = index;
            // The name is reset to the default on every Register, so a custom name set earlier is
            // lost.
            Name = GetDefaultSetName();
            // Runs last, so the set holds exactly the character's slot values at the time of the
            // call.
            OverwriteToSetModelInfo(chara);
        }

        public void SetName(String name)
        {
            // Null or empty input falls back to the default name instead of leaving the name
            // blank.
            if (string.IsNullOrEmpty(name))
            {
                Name = GetDefaultSetName();
            }
            else
            {
                Name = name;
            }
        }

        private String GetDefaultSetName()
        {
            // The index fills placeholder {0}; with a format such as "Set {0}", index 3 gives "Set
            // 3".
            return String.Format(StringTableHelper.GetStringData(45, 114), Index);
        }

        /// <summary>
        /// Copies each of the 34 slot values from the character into this set, replacing whatever
        /// it held.
        /// </summary>
        private void OverwriteToSetModelInfo(CharacterInfo chara)
        {
            EquipWeaponRight = chara.EquipWeaponRight;
            EquipWeaponRight1 = chara.EquipWeaponRight1;
            EquipWeaponRight2 = chara.EquipWeaponRight2;
            EquipWeaponRight3 = chara.EquipWeaponRight3;

            EquipWeaponLeft = chara.EquipWeaponLeft;
            EquipWeaponLeft1 = chara.EquipWeaponLeft1;
            EquipWeaponLeft2 = chara.EquipWeaponLeft2;
            EquipWeaponLeft3 = chara.EquipWeaponLeft3;

            EquipHead = chara.EquipHead;
            EquipHead1 = chara.EquipHead1;
            EquipHead2 = chara.EquipHead2;
            EquipHead3 = chara.EquipHead3;

            EquipBody = chara.EquipBody;
            EquipBody1 = chara.EquipBody1;
            EquipBody2 = chara.EquipBody2;
            EquipBody3 = chara.EquipBody3;

            EquipLeg = chara.EquipLeg;
            EquipLeg1 = chara.EquipLeg1;
            EquipLeg2 = chara.EquipLeg2;
            EquipLeg3 = chara.EquipLeg3;

            EquipAccessory1 = chara.EquipAccessory1;
            EquipAccessory2 = chara.EquipAccessory2;
            EquipSupport1 = chara.EquipSupport1;
            EquipSupport2 = chara.EquipSupport2;
            EquipSupport3 = chara.EquipSupport3;
            EquipSupport4 = chara.EquipSupport4;
            EquipSupport5 = chara.EquipSupport5;
            EquipSupport6 = chara.EquipSupport6;
            EquipSupport7 = chara.EquipSupport7;
            EquipSupport8 = chara.EquipSupport8;
            EquipSupport9 = chara.EquipSupport9;
            EquipSupport10 = chara.EquipSupport10;
            EquipSupport11 = chara.EquipSupport11;
            EquipSupport12 = chara.EquipSupport12;
        }

        /// <summary>
        /// Only 0 becomes null; any other id, negatives included, is returned unchanged, e.g. 0
        /// gives null and 15 gives 15.
        /// </summary>
        public int? ConvertNullableIntForEquipment(int id)
        {
            if (id == 0)
                return null;

            return id;
        }

        /// <summary>
        /// Writes all 34 slot values onto the character, zeros included, so a set made only with
        /// Add clears every slot; Job, Index and Name are not copied.
        /// </summary>
        public static void OverwriteToCharacterInfo(CharacterInfo chara, EquipmentSetModelInfo info)
        {
            chara.EquipWeaponRight = info.EquipWeaponRight;
            chara.EquipWeaponRight1 = info.EquipWeaponRight1;
            chara.EquipWeaponRight2 = info.EquipWeaponRight2;
            chara.EquipWeaponRight3 = info.EquipWeaponRight3;

            chara.EquipWeaponLeft = info.EquipWeaponLeft;
            chara.EquipWeaponLeft1 = info.EquipWeaponLeft1;
            chara.EquipWeaponLeft2 = info.EquipWeaponLeft2;
            chara.EquipWeaponLeft3 = info.EquipWeaponLeft3;

            chara.EquipHead = info.EquipHead;
            chara.EquipHead1 = info.EquipHead1;
            chara.EquipHead2 = info.EquipHead2;
            chara.EquipHead3 = info.EquipHead3;

            chara.EquipBody = info.EquipBody;
            chara.EquipBody1 = info.EquipBody1;
            chara.EquipBody2 = info.EquipBody2;
            chara.EquipBody3 = info.EquipBody3;

            chara.EquipLeg = info.EquipLeg;
            chara.EquipLeg1 = info.EquipLeg1;
            chara.EquipLeg2 = info.EquipLeg2;
            chara.EquipLeg3 = info.EquipLeg3;

            chara.EquipAccessory1 = info.EquipAccessory1;
            chara.EquipAccessory2 = info.EquipAccessory2;
            chara.EquipSupport1 = info.EquipSupport1;
            chara.EquipSupport2 = info.EquipSupport2;
            chara.EquipSupport3 = info.EquipSupport3;
            chara.EquipSupport4 = info.EquipSupport4;
            chara.EquipSupport5 = info.EquipSupport5;
            chara.EquipSupport6 = info.EquipSupport6;
            chara.EquipSupport7 = info.EquipSupport7;
            chara.EquipSupport8 = info.EquipSupport8;
            chara.EquipSupport9 = info.EquipSupport9;
            chara.EquipSupport10 = info.EquipSupport10;
            chara.EquipSupport11 = info.EquipSupport11;
            chara.EquipSupport12 = info.EquipSupport12;
        }
    }
}
