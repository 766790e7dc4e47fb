// Stand-in for the layout and UI automation parts of the library, which the dock manager's files
// import but do not use: only their namespaces are declared.
namespace Infragistics.Win.Layout
{
}

namespace Infragistics.Win.UIAutomation
{
}
