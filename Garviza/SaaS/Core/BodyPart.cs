namespace Garviza.SaaS.Core
{
    /// <summary>
    /// Values follow declaration order, so inserting a member shifts the numbers of all the members
    /// after it.
    /// </summary>
    public enum BodyPart
    {
        /// <summary>Тело</summary>
        Body,

        /// <summary>Голова</summary>
        Head,

        /// <summary>Правая нога</summary>
        RightLeg,

        /// <summary>Левая нога</summary>
        LeftLeg,

        /// <summary>Правая рука</summary>
        RightHand,

        /// <summary>Левая рука</summary>
        LeftHand,

        /// <summary>Низ тела</summary>
        Bottom
    }
}
