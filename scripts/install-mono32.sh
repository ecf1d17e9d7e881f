#!/usr/bin/env bash
# Installs a 32-bit Mono runtime in /opt/mono32 beside the machine's own Mono class libraries: the game
# keeps pointers in 4-byte ints, so it runs only in a 32-bit process. Debian cannot install
# mono-runtime:i386 next to the amd64 class libraries, so the i386 runtime packages are unpacked by hand.
# Run as root; does nothing when the runtime is there.
set -e
[ -x /opt/mono32/usr/bin/mono-sgen ] && exit 0
case "$(uname -m)" in
  x86_64) arch=i386 ;;
  aarch64) arch=armhf ;;
  *) arch="" ;;
esac
[ -n "$arch" ] && dpkg --add-architecture "$arch"
apt-get update -qq
apt-get install -y -qq --no-install-recommends mono-devel ${arch:+libc6:$arch zlib1g:$arch libgssapi-krb5-2:$arch} >/dev/null
tmp=$(mktemp -d)
chmod 755 "$tmp"
( cd "$tmp" && apt-get download -qq mono-runtime-sgen${arch:+:$arch} mono-runtime-common${arch:+:$arch} )
mkdir -p /opt/mono32
for d in "$tmp"/*.deb; do dpkg -x "$d" /opt/mono32; done
ln -sfn /usr/lib/mono /opt/mono32/usr/lib/mono
rm -rf "$tmp"
