#!/usr/bin/env bash
# Regenerates the protobuf C# files that the first commit lacks (not run by CI).
# protoc from the Grpc.Tools NuGet package; sources: this folder's *.proto; extract.py keeps only the missing types.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd); repo=$(dirname "$here")
ver=2.76.0; pkgs=${NUGET_PACKAGES:-$HOME/.nuget/packages}
case $(uname -m) in aarch64|arm64) arch=arm64;; *) arch=x64;; esac
tmp=$(mktemp -d); trap 'rm -rf "$tmp"' EXIT
if [ ! -e "$pkgs/grpc.tools/$ver/tools/linux_$arch/protoc" ]; then
	(cd "$tmp" && dotnet new console -o restore >/dev/null && dotnet add restore package Grpc.Tools --version $ver >/dev/null)
fi
tools=$pkgs/grpc.tools/$ver; protoc=$tools/tools/linux_$arch/protoc; chmod +x "$protoc"
mkdir -p "$tmp/in" "$tmp/gen"
cp "$here"/*.proto "$tmp/in/"
"$protoc" -I "$tmp/in" -I "$tools/build/native/include" --csharp_out="$tmp/gen" "$tmp/in"/*.proto
python3 "$here/extract.py" "$tmp/gen" "$tmp/full" "$tmp/slim"
put() { cp "$tmp/slim/$1" "$repo/src/$2"; }
put GalleNoCommon.cs SolreTec.Internal.Proto/GalleNo/GalleNoCommon.cs
put GalleNoAdmin.cs SolreTec.Internal.Proto/GalleNo/GalleNoAdmin.cs
put GalleNoModule.cs SolreTec.Internal.Proto/GalleNo/GalleNoModule.cs
put GalleNoModulePiggy.cs SolreTec.Internal.Proto/GalleNo/GalleNoModulePiggy.cs
put GalleNoVsportModuleRaces.cs SolreTec.Internal.Proto/GalleNo/GalleNoVsportModuleRaces.cs
put GalleNoVsportPenalty.cs SolreTec.Internal.Proto/GalleNo/GalleNoVsportPenalty.cs
put StellarEvents.cs ZalmeNo.Internal.Proto/Stellar/StellarEvents.cs
# the first commit already has a StellarInstantFruitSlots.cs (the two messages) in that folder
put StellarInstantFruitSlots.cs ZalmeNo.Internal.Proto/Stellar/StellarInstantFruitSlotsReflection.cs
