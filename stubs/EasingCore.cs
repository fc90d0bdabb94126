// Stand-in for EasingCore: the game only names the namespace (using EasingCore), which needs one type.
namespace EasingCore
{
	public delegate float EasingFunction(float t);
}
