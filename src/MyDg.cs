/// <summary>
/// The drag control under the name Level4 and Level5 use; CollisionHandler removes it on every reset
/// and adds it back a second later.
/// </summary>
public class MyDg : dg {
}
