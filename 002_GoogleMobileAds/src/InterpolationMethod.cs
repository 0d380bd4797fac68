public enum InterpolationMethod
{
		Hermite = 0,
		Sinerp,
		Coserp,
		Berp,
		Lerp,
		SmoothStep,
		Clerp,
};
