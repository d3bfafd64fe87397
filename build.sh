#!/bin/sh
# Builds the stand-in device, the three libraries, their tests and examples, then runs every
# test project under Xvfb. Usage: ./build.sh
set -e
cd "$(dirname "$0")"
mkdir -p stubs/bin
for lib in coredll iec266hwcon iec1000hwcon iec667hwcon smartvideocore; do
    gcc -shared -fPIC -O2 -Wl,-Bsymbolic -o stubs/bin/lib$lib.so stubs/sim.c stubs/$lib*.c -lpthread
done
gcc -shared -fPIC -O2 -o stubs/bin/libptyshim.so stubs/ptyshim.c -ldl
for p in 00?_CalnoRix examples/*/ tests/*/; do dotnet build "$p" -nologo -v q; done
export LD_PRELOAD="$PWD/stubs/bin/libptyshim.so"
for t in tests/*/; do xvfb-run -a dotnet test "$t" --no-build -nologo; done
