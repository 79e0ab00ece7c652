#!/bin/sh
# Starts the SmartClient under Mono with the given arguments. Its start checks the registry value that the full
# .NET Framework 4 sets (NET Framework Setup\NDP\v4\Full, Install=1); Mono's registry lacks it, so it is seeded
# once in Mono's registry store for the local machine, kept under the user's ~/.mono/registry.
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-$HOME/.mono/registry}"
key="$MONO_REGISTRY_PATH/LocalMachine/software/microsoft/net framework setup/ndp/v4/full"
if [ ! -f "$key/values.xml" ]; then
  mkdir -p "$key"
  printf '<values>\n<value name="Install"\ntype="int">1</value>\n</values>\n' > "$key/values.xml"
fi
export MONO_IOMAP=all
exec mono "$(dirname "$0")/bin/Debug/net48/RaltaDor.IceNet.Client.Studio.SmartClient.exe" "$@"
