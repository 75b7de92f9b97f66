/// <summary>
/// Three in-app product kinds numbered 0 to 2 in declared order.
/// </summary>
public enum AN_InAppType {
    Consumable = 0,
    NonConsumable = 1,
    Subscription = 2
}
