/*
 * Plain index and text pair with no ProtoContract attribute.
 */
namespace GriffonData
{
    public class CharacterDramaQuestionParam
    {
        public int index;
        public string text;
    }
}
