/*
 * Plain holder for a SkillInfo and a CharacterInfo, with no logic of its own.
 */
namespace Solleren.Griffon.Network
{
    public class LearnSkillResponse
    {		
        public SkillInfo SkillInfo;		
        public CharacterInfo CharacterInfo;
    }
}
