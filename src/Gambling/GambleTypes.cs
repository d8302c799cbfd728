/*
 * Result kinds for a gamble and chicken rarities, in order.
 */
namespace Gambling
{
    public enum CommonResultType { Duplicate, Coins, NewChicken }

    public enum ChickenRarityType { Regular, Rare, Epic }

    public enum ConcreteResultType { }
}
