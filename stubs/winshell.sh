#!/usr/bin/env bash
# Stand-in for the Windows shell. Before the program starts it provides what Windows would:
# the start-up folders and the registry values that name them (HKLM and HKCU
# Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders "Common StartUp" and
# "StartUp"), HKLM Software\Microsoft\Windows\CurrentVersion "ProgramFilesDir", and the Desktop
# and Quick Launch folders. Values already there are kept. Then it runs its arguments with
# MONO_IOMAP=all and with HKLM (MONO_REGISTRY_PATH) in a folder the user can write.
#   usage: stubs/winshell.sh mono bin/Debug/net48/StopRun.exe
set -e
export MONO_IOMAP=all
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-$HOME/.mono/machine-registry}"
CU="$HOME/.mono/registry/CurrentUser"
LM="$MONO_REGISTRY_PATH/LocalMachine"
SHELL_DATA="${XDG_DATA_HOME:-$HOME/.local/share}/winshell"

# regval STORE KEY NAME DEFAULT: prints the string value NAME of KEY, writing DEFAULT first
# when there is none. Mono keeps each key as a lower-case folder with a values.xml.
regval() {
	local dir file
	dir="$1/$(printf '%s' "$2" | tr 'A-Z\\' 'a-z/')"
	file="$dir/values.xml"
	mkdir -p "$dir"
	[ -f "$file" ] || printf '<values>\n</values>\n' > "$file"
	if ! grep -q "name=\"$3\"" "$file"; then
		sed -i "s|</values>|<value name=\"$3\"\ntype=\"string\">$4</value>\n</values>|" "$file"
	fi
	sed -n "/name=\"$3\"/{n;s|.*\">\(.*\)</value>.*|\1|p}" "$file"
}

FOLDERS='Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders'
mkdir -p "$(regval "$LM" "$FOLDERS" "Common StartUp" "$SHELL_DATA/All Users/Startup")"
mkdir -p "$(regval "$CU" "$FOLDERS" "StartUp" "$SHELL_DATA/$(id -un)/Startup")"
regval "$LM" 'Software\Microsoft\Windows\CurrentVersion' "ProgramFilesDir" "/usr/bin" > /dev/null
mkdir -p "$HOME/Desktop" "${XDG_CONFIG_HOME:-$HOME/.config}/Microsoft/Internet Explorer/Quick Launch"
exec "$@"
