// Stand-in for the Facebook SDK: BTzoom.cs names this namespace and uses nothing in it.
namespace Facebook.Unity {
}
