// Stand-in for the maker's logging library (WelvidexInfo.Logging), which can't be had here.
// OnlineActivationPageControl.cs imports the namespace and calls nothing in it.
namespace WelvidexInfo.Logging
{
}
