namespace MasterMindCrazy.Core
{
    /// <summary>
    /// The palette of six animals, numbered 0 to 5, in place of the colours.
    /// </summary>
    public class AnimalChoiceSet : ColorChoiceSet
    {
        public AnimalChoiceSet(int totalChoice) : base(totalChoice)
        {
        }

        /// <summary>
        /// Called from the base constructor, so it reads only constants. A new Choice on each call,
        /// null outside 0 to 5.
        /// </summary>
        public override Choice GetColorByNo(int num)
        {
            if (num == 0) { return new Choice(num, "Cow", "Cow", Resource.Drawable.cow.ToString()); }
            if (num == 1) { return new Choice(num, "Dog", "Dog", Resource.Drawable.dog.ToString()); }
            if (num == 2) { return new Choice(num, "Elephant", "Elephant", Resource.Drawable.elephant.ToString()); }
            if (num == 3) { return new Choice(num, "Leopard", "Leopard", Resource.Drawable.leopard.ToString()); }
            if (num == 4) { return new Choice(num, "Lion", "Lion", Resource.Drawable.lion.ToString()); }
            if (num == 5) { return new Choice(num, "Rabbit", "Rabbit", Resource.Drawable.rabbit.ToString()); }
            return null;
        }
    }
}
