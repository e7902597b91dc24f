// WebKit.resources\en.lproj: the strings of the inspector (placeholder)
var localizedStrings = new Object;
localizedStrings["Close"] = "Close";
